// Stand-in for the AppLovin Unity plugin (an ad service, not rebuilt): no ad is fetched; a loaded
// rewarded video is ready at once, and showing it tells the listener object that it was watched.
using UnityEngine;

public static class AppLovin
{
	static bool initialized;
	static bool loaded;
	static string listenerName;

	public static void SetSdkKey(string sdkKey)
	{
	}

	public static void InitializeSdk()
	{
		initialized = true;
	}

	public static void SetUnityAdListener(string gameObjectName)
	{
		listenerName = gameObjectName;
	}

	public static void LoadRewardedInterstitial()
	{
		loaded = initialized;
	}

	public static bool IsIncentInterstitialReady()
	{
		return loaded;
	}

	public static void ShowRewardedInterstitial()
	{
		if (!loaded)
		{
			return;
		}
		Debug.Log("[AppLovin] rewarded video shown");
		GameObject.Find(listenerName).SendMessage("onAppLovinEventReceived", "HIDDENREWARDED");
	}
}
