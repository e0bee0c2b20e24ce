/*
 * Shows a full-screen ad spot: Start registers the spot with the Android IDs, starts it and passes
 * this object's name to addObserver. ShowInterstitial shows the spot, and the private
 * imobileSdkAds methods log the spot's events, with a close also granting coins with true.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class AdiMobile : MonoBehaviour {
	//キー設定
	public string iOS_pubID;
	public string iOS_mediaID;
	public string iOS_spotID;
	public string Android_pubID;
	public string Android_mediaID;
	public string Android_spotID;
	void Start () {
		IMobileSdkAdsUnityPlugin.registerFullScreen(Android_pubID,Android_mediaID,Android_spotID);
		IMobileSdkAdsUnityPlugin.start(Android_spotID);
		IMobileSdkAdsUnityPlugin.addObserver(gameObject.name);
	}

	void Update () {
	}

	void ShowInterstitial(){
		Debug.Log ("i-Mobile");
		IMobileSdkAdsUnityPlugin.show(Android_spotID);
	}

	private void imobileSdkAdsSpotDidReady(string value) {
		Debug.Log ("imobileSdkAdsSpotDidReady:" + value);   
	}

	private void imobileSdkAdsSpotDidFail(string value) {
		Debug.Log ("imobileSdkAdsSpotDidFail:" + value);  
	}

	private void imobileSdkAdsSpotDidShow(string value) {
		Debug.Log ("imobileSdkAdsSpotDidShow:" + value);  
	}

	private void imobileSdkAdsSpotDidClick(string value) {
		Debug.Log ("imobileSdkAdsSpotDidClick:" + value); 
	}

	/// <summary>
	/// Nothing in this class calls these handlers; they are meant to be reached by name on the
	/// object registered with addObserver, so they must keep these names.
	/// </summary>
	private void imobileSdkAdsSpotDidClose(string value) {
		Debug.Log ("imobileSdkAdsSpotDidClose:" + value); 
		GameObject.Find ("TvTapPoint").GetComponent<TvTapPoint> ().CreateRandomCoin(true);
	}
}
