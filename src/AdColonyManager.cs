/*****************************************************
 * AdColonyの動画デモ
 ******************************************************/
	using UnityEngine;

	/// <summary>
	/// Configures the video SDK for Android only: Android_AppID and Android_ZoneID go to Configure,
	/// and zoneID is then set to that same zone for ShowVideo's availability check.
	/// </summary>
	public class AdColonyManager : MonoBehaviour
	{
		//キー設定
		public string ios_AppID;
		public string ios_ZoneID;
		public string Android_AppID;
		public string Android_ZoneID;

		//　広告を配信したい Zone の ID
		private string zoneID;

	void Start ()
	{
		Initialize();
	}

	void Update ()
	{
	}

	//　AdColonyのイニシャライズ
	public void Initialize ()
	{
		//ビデオ再生終了後に実行する関数を登録
		AdColony.OnVideoFinished = this.OnVideoFinished;

		//　Configureで「バージョン設定」「アプリID」「Zone設定」を行う。
		AdColony.Configure (
			    "version:1.0,store:google", 
				Android_AppID, 
				new string[] { Android_ZoneID, "YOUR_ADCOLONY_ZONE_ID_2", "YOUR_ADCOLONY_ZONE_ID_3" });
	
		
				zoneID = Android_ZoneID;
	}

	void LoadVideo ()
	{

	}

	//　ビデオ広告の再生
	public void ShowVideo ()
	{
			//　ビデオが利用可能かどうかをチェックする
		if (AdColony.IsVideoAvailable (zoneID)) {
			Debug.Log ("Play AdColony Video");

			//　ビデオ再生
			AdColony.ShowV4VC (false, zoneID);
		} else {
			// When no video is available, nothing is requested or retried; the call only logs.
			Debug.Log ("Video Not Available");
		}

	}

	//　ビデオ終了時に実行される関数
	private void OnVideoFinished (bool ad_was_shown)
	{
		Debug.Log ("On Video Finished");
		// Coins are granted only when the SDK reports that the ad was shown.
		if (ad_was_shown) {
			GameObject.Find ("TvTapPoint").GetComponent<TvTapPoint> ().CreateRandomCoin(false);
		}

	}
}
