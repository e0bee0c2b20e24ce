/*
 * Plays a start sound, then loads scene index 1 in the background.
 */
using UnityEngine;

public class top : MonoBehaviour {

	void Start () {

		GameObject.Find("SoundManager").GetComponent<SoundManager>().PlaySE(SoundManager.SE.GAGEX);
		Application.LoadLevelAsync(1);
	}
}
