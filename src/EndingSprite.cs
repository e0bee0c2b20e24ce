using UnityEngine;

public class EndingSprite : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnMouseUpAsButton()
	{
		// Taps are ignored while the back key is being handled.
		if(GameObject.Find("IconManager").GetComponent<IconManager>().GetIsBackKey())
		{
			return;
		}
		transform.parent.GetComponent<Icon>().DeleteEndingSprite();
	}
}
