/*
 * Placeholder provider: ShowInterstitial only logs, and nothing is initialized.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class AdCrops : MonoBehaviour {
	
	void Start () {
	}

	void Update () {
	}

	void ShowInterstitial(){
		Debug.Log ("AdCrops");
	}
}
