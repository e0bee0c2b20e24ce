// Stand-in for the AdColony Unity plugin (an ad service, not rebuilt): no ad is fetched; a zone
// given to Configure has a video, and playing it calls OnVideoFinished.
using System;
using UnityEngine;

public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool ad_was_shown);
	public static VideoFinishedDelegate OnVideoFinished;
	static string[] zoneIds = new string[0];

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		AdColony.zoneIds = zoneIds;
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return !string.IsNullOrEmpty(zoneId) && Array.IndexOf(zoneIds, zoneId) >= 0;
	}

	public static bool ShowV4VC(bool popup, string zoneId)
	{
		if (!IsVideoAvailable(zoneId))
		{
			return false;
		}
		Debug.Log("[AdColony] video shown in zone " + zoneId);
		OnVideoFinished?.Invoke(true);
		return true;
	}
}
