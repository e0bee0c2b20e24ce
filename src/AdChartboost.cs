/*
 * Manages a rewarded video with automatic caching turned off, so it requests the cache itself: at
 * Start when none is held, after each completed video, and when ShowVideo finds nothing to play.
 * Coins are granted from the close event, and isVideoReady lets AdManager decide whether to pick
 * this provider.
 */
using UnityEngine;

public class AdChartboost : MonoBehaviour
{

	void Start ()
	{

		//自動でキャッシュしない
		ChartboostSDK.Chartboost.setAutoCacheAds (false);
		//リワード動画読み込み済みかの確認
		if (!ChartboostSDK.Chartboost.hasRewardedVideo (ChartboostSDK.CBLocation.HomeScreen)) {
			//リワード動画のキャッシュを読み込み
			ChartboostSDK.Chartboost.cacheRewardedVideo (ChartboostSDK.CBLocation.HomeScreen);
		}

		ChartboostSDK.Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		ChartboostSDK.Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
	}

	void Update ()
	{
	}

	void LoadVideo ()
	{
		ChartboostSDK.Chartboost.cacheRewardedVideo (ChartboostSDK.CBLocation.Default);
	}

	void ShowInterstitial ()
	{
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.HomeScreen);
	}

	void ShowVideo ()
	{
		// When no video is cached, this call only starts a cache request and nothing plays, so no
		// coins are granted until a later call.
		if (ChartboostSDK.Chartboost.hasRewardedVideo (ChartboostSDK.CBLocation.HomeScreen)) {
			ChartboostSDK.Chartboost.showRewardedVideo (ChartboostSDK.CBLocation.Default);
		} else {
			//リワード動画のキャッシュを読み込み
			ChartboostSDK.Chartboost.cacheRewardedVideo (ChartboostSDK.CBLocation.HomeScreen);
		}
	}

	/// <summary>
	/// Grants coins with false, as the other rewarded-video providers do, each time a video closes.
	/// </summary>
	void didCloseRewardedVideo (ChartboostSDK.CBLocation location)
	{
		//報酬付与処理
		GameObject.Find ("TvTapPoint").GetComponent<TvTapPoint> ().CreateRandomCoin (false);
	}

	void didCompleteRewardedVideo (ChartboostSDK.CBLocation location, int reward)
	{
		//次の準備をしておく
		if (!ChartboostSDK.Chartboost.hasRewardedVideo (ChartboostSDK.CBLocation.HomeScreen)) {
			ChartboostSDK.Chartboost.cacheRewardedVideo (ChartboostSDK.CBLocation.HomeScreen);
		}
	}

	void didDisplayRewardedVideo (ChartboostSDK.CBLocation location)
	{
	}

	public bool isVideoReady(){
		//動画の存在確認
		return ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.HomeScreen);
	}
}
