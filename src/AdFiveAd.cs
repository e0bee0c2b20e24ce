/*
 * Runs an interstitial ad slot: Start builds a config allowing interstitials, initializes the SDK
 * on the FiveAdObj object and loads a first interstitial with a Listener attached.
 * ShowInterstitial plays the slot when it has loaded. Listener's close callback grants coins with
 * true, and its other callbacks only log.
 */
using UnityEngine;

	public class AdFiveAd : MonoBehaviour
	{
		//キー設定
		public string iOSAppID;
		public string AndroidAppID;
		public string iOSSlotID;
		public string AndroidSlotID;

		private FiveAdInterstitial interstitial;

		/// <summary>
		/// Copied into config.isTest in Start, so changing this field afterwards does not change
		/// the config already passed to Initialize.
		/// </summary>
		public bool isTest = true;

	void Start ()
	{
		//Configの作成
		FiveAdConfig config = new FiveAdConfig (AndroidAppID);
		//可能な広告タイプを設定
		config.formats.Add (FiveAdFormat.Interstitial);
		config.isTest = isTest;
		//fiveAdの初期化
		FiveAd.Initialize (config,GameObject.Find("FiveAdObj"));
		FiveAd.EnableLoading (true);

		//インタースティシャル定義とリスナー登録
		interstitial = new FiveAdInterstitial (AndroidSlotID);
		interstitial.SetListener (new Listener ());
		interstitial.LoadAd ();

	}

	void Update ()
	{
	}

	/// <summary>
	/// Start must have run first, since interstitial is null until Start assigns it.
	/// </summary>
	void OnApplicationQuit ()
	{
		//強制終了の時に実行
		interstitial.Dispose ();
	}

	/// <summary>
	/// Each call replaces the interstitial with a fresh one and starts a new load, whether or not
	/// anything was shown. A slot not shown is disposed first.
	/// </summary>
	public void ShowInterstitial ()
	{
		Debug.Log ("FiveAd ShowInterstitial");
		//広告が再生可能な状態の場合は再生する
		if (interstitial.GetState () == FiveAdState.Loaded) {
			//広告の表示（広告の再生が終了するとOnFiveAdCloseが呼ばれる）
			interstitial.Show ();
		} else {
			interstitial.Dispose ();
		}
		// Each new slot gets its own Listener, so every slot reports its own close and grants its
		// own coins.
		interstitial = new FiveAdInterstitial (AndroidSlotID);
		interstitial.SetListener (new Listener ());
		interstitial.LoadAd ();

	}
}

/// <summary>
/// Holds no fields; each callback tells slots apart only through f.GetSlotId() in its log line.
/// </summary>
public class Listener : FiveAdListener
{
	public void OnFiveAdLoad (FiveAdInterface f)
	{
		Debug.Log ("OnFiveAdLoad: " + f.GetSlotId ());
	}

	public void OnFiveAdError (FiveAdInterface f, FiveAdErrorCode errorCode)
	{
		Debug.Log ("OnFiveAdError: " + f.GetSlotId () + ", errorCode = " + errorCode.ToString ());
	}

	public void OnFiveAdClick (FiveAdInterface f)
	{
		Debug.Log ("OnFiveAdClick: " + f.GetSlotId ());
	}

	public void OnFiveAdClose (FiveAdInterface f)
	{
		Debug.Log ("OnFiveAdClose: " + f.GetSlotId ());
		GameObject.Find ("TvTapPoint").GetComponent<TvTapPoint> ().CreateRandomCoin(true);

	}

	public void OnFiveAdStart (FiveAdInterface f)
	{
		Debug.Log ("OnFiveAdStart: " + f.GetSlotId ());
	}

	public void OnFiveAdPause (FiveAdInterface f)
	{
		Debug.Log ("OnFiveAdPause: " + f.GetSlotId ());
	}

	public void OnFiveAdResume (FiveAdInterface f)
	{
		Debug.Log ("OnFiveAdResume: " + f.GetSlotId ());
	}

	public void OnFiveAdViewThrough (FiveAdInterface f)
	{
		Debug.Log ("OnFiveAdViewThrough: " + f.GetSlotId ());
	}

	public void OnFiveAdReplay (FiveAdInterface f)
	{
		Debug.Log ("OnFiveAdReplay: " + f.GetSlotId ());
	}
}
