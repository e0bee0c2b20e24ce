/*
 * Runs a fever countdown. SetIsFever starts or restarts it at feverTime seconds, and Update
 * subtracts frame time until the count reaches zero.
 */
using UnityEngine;

public class CharaCreateManager : MonoBehaviour
{
	public float feverTime = 10.0f;
	private float time;
	private bool isFever;

	// Update is called once per frame
	void Update ()
	{
		if(!isFever)
		{
			return;
		}
		time -= Time.deltaTime;
		if(time <= 0.0f)
		{
			isFever = false;
			Debug.Log("Fever end");
		}
	}

	public void SetIsFever()
	{
		isFever = true;
		time = feverTime;
		Debug.Log("Fever start");
	}
}
