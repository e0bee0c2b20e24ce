// Stand-in for the Chartboost Unity plugin (an ad service, not rebuilt): no ad is fetched; a
// cached location (or any, while auto caching is on) has a video, and a show runs its events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		static bool autoCacheAds = true;
		static HashSet<CBLocation> cached = new HashSet<CBLocation>();
		public static event Action<CBLocation> didDisplayRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;

		static Chartboost()
		{
			Host.onReset += () =>
			{
				autoCacheAds = true;
				cached.Clear();
				didDisplayRewardedVideo = null;
				didCompleteRewardedVideo = null;
				didCloseRewardedVideo = null;
			};
		}

		public static void setAutoCacheAds(bool autoCacheAds)
		{
			Chartboost.autoCacheAds = autoCacheAds;
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			cached.Add(location);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return autoCacheAds || cached.Contains(location);
		}

		/// <summary>
		/// Here the display, completion (with a reward of 0) and close events all fire at once
		/// inside this call, unlike the real plugin, which raises them later as the ad plays.
		/// </summary>
		public static void showRewardedVideo(CBLocation location)
		{
			Debug.Log("[Chartboost] rewarded video shown at " + location);
			didDisplayRewardedVideo?.Invoke(location);
			didCompleteRewardedVideo?.Invoke(location, 0);
			didCloseRewardedVideo?.Invoke(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log("[Chartboost] interstitial shown at " + location);
		}
	}
}
