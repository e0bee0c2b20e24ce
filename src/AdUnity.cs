/*
 * Plays rewarded videos from the placement rewardedVideoZone: Start initializes with android_ID,
 * ShowVideo plays when that placement is ready and passes HandleShowResult as the result callback,
 * and isVideoReady checks the same placement for AdManager.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdUnity : MonoBehaviour {
	//キー設定
	public string ios_ID;
	public string android_ID;
	void Start () {
		//初期化（IDを引数に）
		Advertisement.Initialize (android_ID);
	}

	void Update () {
	}

	void LoadVideo(){
	}

	public void ShowVideo(){
		Debug.Log ("UnityAds");

		//動画の有無を確認する
		if (Advertisement.IsReady ("rewardedVideoZone")) {
			Debug.Log ("UnityAds::Ready");
			//動画表示の終了を受け取る
			ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };

			//動画再生の指示を出す
			//動画データを先にロードしている場合は
			//ネットワークに何かが起きても再生可能
			Advertisement.Show ("rewardedVideoZone",options);
		} else {
			// When not ready, nothing is requested; the call only logs.
			Debug.Log ("UnityAds::Dont Ready");
		}
	}

	//動画再生終了の通知をもらう
	private void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			GameObject.Find ("TvTapPoint").GetComponent<TvTapPoint> ().CreateRandomCoin (false);
			break;
		// A skipped ad grants the same coins as a finished one; only Failed grants nothing.
		case ShowResult.Skipped:
			GameObject.Find ("TvTapPoint").GetComponent<TvTapPoint> ().CreateRandomCoin (false);
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}

	}

	//動画の有無を確認する
	public bool isVideoReady(){
		return Advertisement.IsReady ("rewardedVideoZone");
	}
}
