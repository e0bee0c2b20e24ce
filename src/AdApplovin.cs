/*
 * Starts the rewarded-video SDK with SDKKey, loads a rewarded video, and has callbacks sent to the
 * object named AdApplovin, so this component's object must carry exactly that name. ShowVideo
 * plays the video, isVideoReady reports readiness, and a HIDDENREWARDED event grants coins through
 * TvTapPoint.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class AdApplovin : MonoBehaviour {
	//キー設定
	public string SDKKey;
	void Start () {
		AppLovin.SetSdkKey(SDKKey);
		AppLovin.InitializeSdk();
		//メッセージ受信用のゲームオブジェクト名を登録する
		AppLovin.SetUnityAdListener ("AdApplovin");
		//動画読み込み
		AppLovin.LoadRewardedInterstitial ();
	}

	void Update () {
	}

	void LoadVideo(){
	}

	/// <summary>
	/// Private, yet AdManager can still reach it by name through SendMessage.
	/// </summary>
	void ShowVideo(){
		Debug.Log ("AppLovin");
        AppLovin.ShowRewardedInterstitial();

	}

	//イベント登録
	public void onAppLovinEventReceived(string eventName) {
		Debug.Log ("AppLovin :: "+eventName);
		//HIDDENREWARDEDの時に報酬を配る
		switch (eventName) {
			case "HIDDENREWARDED":
				GameObject.Find ("TvTapPoint").GetComponent<TvTapPoint> ().CreateRandomCoin(false);
				break;
		}
	}

	//動画の有無を確認する
	public bool isVideoReady(){
		return AppLovin.IsIncentInterstitialReady();
	}
}
