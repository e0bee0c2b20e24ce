using UnityEngine;

public class touch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Each new press of the primary button shows an interstitial, so every tap asks for one.
		if (Input.GetMouseButtonDown (0))
		{
			GameObject.Find ("AdCrops").SendMessage ("ShowInterstitial");
		}
	}
}
