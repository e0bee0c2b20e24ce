/*
 * Chooses an ad provider by weighted random draw. Start keeps the Android-enabled video and
 * interstitial entries, sums their weights and looks up the provider scripts. ShowVideo narrows
 * the video entries to providers that report ready and sends ShowVideo to the chosen object, and
 * ShowInterstitial draws against showInterstitialProb before sending ShowInterstitial. The web ad
 * methods show or hide NendWebView and ad_bg, gated by canDispWeb and by open menus, notices or a
 * visible BlackOut.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class AdManager: MonoBehaviour
{
	/// <summary>
	/// AdObj must hold a component with a ShowVideo or ShowInterstitial method, reached through
	/// SendMessage; weight is its share of the draw, and only the Android flag is read here.
	/// </summary>
	[System.Serializable]
	public class AdInfo{
		public GameObject AdObj;
		public int weight;
		public bool iOS;
		public bool Android;
	}

	public AdInfo[] video;
	public AdInfo[] interstitial;
	/// <summary>
	/// videoList is rebuilt on every GetVideoIndex call, so its indices hold only until the next
	/// call; interstitialList is filled once in Start.
	/// </summary>
	public List<AdInfo> videoList = new List<AdInfo>();
	public List<AdInfo> interstitialList = new List<AdInfo>();

	private int totalVideoWeight;
	private int totalInterstitialWeight;

	private AdUnity adUnityScript;
	private AdApplovin adApplovinScript;
	private AdChartboost adChartboostScript;
	private IconManager iconManagerScript;

	private bool canDispWeb;

	public int showInterstitialProb = 20;

	// Use this for initialization
	void Start ()
	{
		//対象広告を選択
		videoList.Clear();
		for(int i = 0; i< video.Length; i++){
				bool flag = true;

				if(!video[i].Android){
					flag = false;
				}
			if(flag){
				videoList.Add(video[i]);
			}
		}

		for(int i = 0; i< interstitial.Length; i++){
				bool flag = true;
				if(!interstitial[i].Android){
					flag = false;
				}
			if(flag){
				interstitialList.Add(interstitial[i]);
			}
		}

		//重みの総和を算出
		totalVideoWeight = 0;
		for(int i=0;i<videoList.Count;i++){
			totalVideoWeight += videoList[i].weight;
		}
		totalInterstitialWeight = 0;
		for(int i=0;i<interstitialList.Count;i++){
			totalInterstitialWeight += interstitialList[i].weight;
		}

		//script get
		adUnityScript = GameObject.Find ("AdUnity").GetComponent<AdUnity> ();
		adApplovinScript = GameObject.Find ("AdApplovin").GetComponent<AdApplovin> ();
		adChartboostScript = GameObject.Find ("AdChartboost").GetComponent<AdChartboost> ();

		iconManagerScript = GameObject.Find ("IconManager").GetComponent<IconManager> ();
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void LoadVideo(){
	}

	//インタースティシャルのランダム選出
	int GetInterstitialIndex(){
		//rnd を 総和から一様抽出する
		int rnd = UnityEngine.Random.Range(0,totalInterstitialWeight);

		//重みの累積和が rnd を超えるまでループ
		int sum = 0;
		// Example: weights 3 and 1 give a total of 4 and rnd from 0 to 3; rnd 0-2 stops at sum 3
		// on index 0, and rnd 3 stops at sum 4 on index 1.
		for (int i = 0; i < interstitialList.Count; i++)
		{
			sum += interstitialList[i].weight;
			//ループしていた i が返り値となる
			if (rnd < sum)
			{
				return i;
			}
		}
		//このreturnが実行されると総和計算のバグになる
		return UnityEngine.Random.Range(0,interstitialList.Count);
	}

	//動画広告のランダム選出
	int GetVideoIndex(){
		// Position in the video array fixes the provider: entry 0 is checked with
		// adApplovinScript, 1 with adChartboostScript and 2 with adUnityScript, and entries past 2
		// are never added.
		videoList.Clear();
		for(int i = 0; i< video.Length; i++){
			bool flag = true;
			if(!video[i].Android){
				flag = false;
			}
			if(flag){
				switch(i){
					case 0:
						if (adApplovinScript.isVideoReady ()) {
							videoList.Add(video[i]);
						}
						break;
					case 1:
						if (adChartboostScript.isVideoReady ()) {
							videoList.Add(video[i]);
						}
						break;
					case 2:
						if (adUnityScript.isVideoReady ()) {
							videoList.Add(video[i]);
						}
						break;
				}
			}
		}

		if(videoList.Count == 0){
			return -1;
		}

		//再生可能な動画の重みの総和を算出
		totalVideoWeight = 0;
		// Only ready providers count, so an unready one's share moves to the rest: weights 5, 3, 2
		// with the second unready give a total of 7, rnd 0-4 picks index 0, and 5-6 picks the
		// third entry, now at index 1.
		for(int i=0;i<videoList.Count;i++){
			totalVideoWeight += videoList[i].weight;
		}

		//rnd を 総和から一様抽出する
		int rnd = UnityEngine.Random.Range(0,totalVideoWeight);

		//重みの累積和が rnd を超えるまでループ
		int sum = 0;
		for (int i = 0; i < videoList.Count; i++)
		{
			sum += videoList[i].weight;
			//ループしていた i が返り値となる
			if (rnd < sum)
			{
				return i;
			}
		}
		//このreturnが実行されると総和計算のバグになる
		return UnityEngine.Random.Range(0,videoList.Count);
	}

	void ShowVideo(){
		int i = GetVideoIndex ();

		if (i == -1) {
			return;
		}

		//動画広告のランダム選出
		videoList [i].AdObj.SendMessage ("ShowVideo");
	}

	void ShowInterstitial(bool forceShow = false){

		// Range gives 0-99 and draws at or above the probability return. With 20, draws 0-19 show
		// an ad, 20 of 100. forceShow skips the draw.
		if (!forceShow && UnityEngine.Random.Range(0, 100) >= showInterstitialProb){
			return;
		}
		Debug.Log("ShowInterstitial");
		//インタースティシャルのランダム選出
		int i = GetInterstitialIndex();
		Debug.Log("Index : "+i.ToString());
		Debug.Log("Index : "+interstitialList[i].AdObj.name);
		interstitialList[i].AdObj.SendMessage("ShowInterstitial");
	}

	public void ShowWebAd(){
		// canDispWeb is set only by EnableWebAd and cleared only by DisableWebAd, so this call
		// does nothing until the web ad has been enabled.
		if (!canDispWeb) {
			return;
		}

		//メニューを開いていたら表示しない
		if(iconManagerScript.GetIsOpenMenu() || 
			iconManagerScript.GetIsOptionHelp() || 
			iconManagerScript.GetIsPopup() || 
			iconManagerScript.GetIsBackKey()){
			return;
		}

		//ノーティスを開いていたら表示しない
		if(GameObject.Find("Notice(Clone)")!=null || GameObject.Find("LetterNotice(Clone)")!=null){
			return;
		}

		//BlackOutの色が０じゃない場合表示しない
		GameObject FadeObj = GameObject.Find ("BlackOut");
		if (FadeObj) {
			// Any nonzero alpha on the BlackOut image blocks the ad, so it stays hidden while that
			// image is even partly opaque.
			if(FadeObj.GetComponent<Image>().color.a != 0){
				return;
			}
		}

	    GameObject.Find("NendWebView").SendMessage("Show");
		GameObject.Find("ad_bg").GetComponent<AdBg> ().Show ();
	}
	/// <summary>
	/// Hides without clearing canDispWeb, so a later ShowWebAd can show it again.
	/// </summary>
	public void HideWebAd(){
	    GameObject.Find("NendWebView").SendMessage("Hide");
		GameObject.Find("ad_bg").GetComponent<AdBg> ().Hide ();
	}
	public void EnableWebAd(){

		//メニューを開いていたら表示しない
		if(iconManagerScript.GetIsOpenMenu() || 
			iconManagerScript.GetIsOptionHelp() || 
			iconManagerScript.GetIsPopup() || 
			iconManagerScript.GetIsBackKey()){
			return;
		}

		//ノーティスを開いていたら表示しない
		if(GameObject.Find("Notice(Clone)")!=null || GameObject.Find("LetterNotice(Clone)")!=null){
			return;
		}

		//BlackOutの色が０じゃない場合表示しない
		GameObject FadeObj = GameObject.Find ("BlackOut");
		if (FadeObj) {
			if(FadeObj.GetComponent<Image>().color.a != 0){
				return;
			}
		}
		
		canDispWeb = true;

	    GameObject.Find("NendWebView").SendMessage("Show");
		GameObject.Find("ad_bg").GetComponent<AdBg> ().Show ();
	}
	public void DisableWebAd(){
		canDispWeb = false;
	    GameObject.Find("NendWebView").SendMessage("Hide");
		GameObject.Find("ad_bg").GetComponent<AdBg> ().Hide ();
	}

	/// <summary>
	/// True when any one of the three providers is ready.
	/// </summary>
	public bool isVideoReady(){
		bool flag = false;
		if (adApplovinScript.isVideoReady ()) {
			flag = true;
		}
		if (adChartboostScript.isVideoReady ()) {
			flag = true;
		}
		if (adUnityScript.isVideoReady ()) {
			flag = true;
		}
		return flag;
	}
}
