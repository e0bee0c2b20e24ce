// Stand-in for the i-mobile Unity plugin (an ad service, not rebuilt): no ad is fetched; a started
// spot is ready, and a show is reported shown and closed to the observer objects by SendMessage.
using System.Collections.Generic;
using UnityEngine;

public static class IMobileSdkAdsUnityPlugin
{
	static HashSet<string> registered = new HashSet<string>();
	static HashSet<string> started = new HashSet<string>();
	static HashSet<string> observers = new HashSet<string>();

	public static void registerFullScreen(string publisherId, string mediaId, string spotId)
	{
		registered.Add(spotId);
	}

	public static void start(string spotId)
	{
		if (registered.Contains(spotId))
		{
			started.Add(spotId);
		}
	}

	public static void addObserver(string gameObjectName)
	{
		observers.Add(gameObjectName);
	}

	public static void show(string spotId)
	{
		if (!started.Contains(spotId))
		{
			Notify("imobileSdkAdsSpotDidFail", spotId);
			return;
		}
		Debug.Log("[i-mobile] interstitial shown in spot " + spotId);
		Notify("imobileSdkAdsSpotDidShow", spotId);
		Notify("imobileSdkAdsSpotDidClose", spotId);
	}

	static void Notify(string methodName, string spotId)
	{
		foreach (string name in observers)
		{
			GameObject observer = GameObject.Find(name);
			if (observer)
			{
				observer.SendMessage(methodName, spotId);
			}
		}
	}
}
