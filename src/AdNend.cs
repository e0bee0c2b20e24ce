/*
 * Shows an interstitial through the NendAdInterstitial singleton: Start attaches load, show and
 * click handlers and then loads with the Android key and spot, ShowInterstitial displays it, and a
 * click grants coins with true.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using NendUnityPlugin.AD;

public class AdNend : MonoBehaviour {
	//キー設定
	public string iOS_apiKey;
	public string iOS_spotId;
	public string Android_apiKey;
	public string Android_spotId;

	void Start () {
		// Handlers are attached before Load, so a load that completes right away still reaches
		// OnFinishLoadInterstitialAd.
		NendAdInterstitial.Instance.AdLoaded += this.OnFinishLoadInterstitialAd;
		NendAdInterstitial.Instance.AdShown += this.OnShowInterstitialAd;
		NendAdInterstitial.Instance.AdClicked += this.OnClickInterstitialAd;
		NendAdInterstitial.Instance.Load(Android_apiKey, Android_spotId);
	}

	void Update () {
	}

	public void ShowInterstitial(){
		Debug.Log ("Nend");
		NendAdInterstitial.Instance.Show();
	}

	public void OnFinishLoadInterstitialAd(object sender, NendAdInterstitialLoadEventArgs args){
        Debug.Log("広告のロード完了イベントを受け取りました。");
    }
	
    /// <summary>
    /// Coins come from the click, not from the ad being shown or closed.
    /// </summary>
    public void OnClickInterstitialAd(object sender, NendAdInterstitialClickEventArgs args){
        Debug.Log("広告のクリックイベントを受け取りました。");
		GameObject.Find ("TvTapPoint").GetComponent<TvTapPoint> ().CreateRandomCoin(true);
    }

    public void OnShowInterstitialAd(object sender, NendAdInterstitialShowEventArgs args){
        Debug.Log("広告の表示イベントを受け取りました。");
    }
}
