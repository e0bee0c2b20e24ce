// Stand-in for the FiveAd Unity plugin (an ad service, not rebuilt): no ad is fetched; a slot loads
// at once when FiveAd is initialised for its format with loading on, and a show starts and closes.
using System.Collections.Generic;
using UnityEngine;

public enum FiveAdFormat { Interstitial }

public enum FiveAdState { NotLoaded, Loaded, Closed, Error }

public enum FiveAdErrorCode { NoAd }

public class FiveAdConfig
{
	public List<FiveAdFormat> formats = new List<FiveAdFormat>();
	public bool isTest;

	public FiveAdConfig(string appId)
	{
	}
}

public static class FiveAd
{
	internal static FiveAdConfig config;
	internal static bool loading;

	public static void Initialize(FiveAdConfig config, GameObject gameObject)
	{
		FiveAd.config = config;
	}

	public static void EnableLoading(bool enable)
	{
		loading = enable;
	}
}

public interface FiveAdInterface
{
	string GetSlotId();
}

public interface FiveAdListener
{
	void OnFiveAdLoad(FiveAdInterface f);
	void OnFiveAdError(FiveAdInterface f, FiveAdErrorCode errorCode);
	void OnFiveAdClick(FiveAdInterface f);
	void OnFiveAdClose(FiveAdInterface f);
	void OnFiveAdStart(FiveAdInterface f);
	void OnFiveAdPause(FiveAdInterface f);
	void OnFiveAdResume(FiveAdInterface f);
	void OnFiveAdViewThrough(FiveAdInterface f);
	void OnFiveAdReplay(FiveAdInterface f);
}

public class FiveAdInterstitial : FiveAdInterface
{
	readonly string slotId;
	FiveAdListener listener;
	FiveAdState state = FiveAdState.NotLoaded;

	public FiveAdInterstitial(string slotId)
	{
		this.slotId = slotId;
	}

	public string GetSlotId()
	{
		return slotId;
	}

	public void SetListener(FiveAdListener listener)
	{
		this.listener = listener;
	}

	public void LoadAd()
	{
		if (FiveAd.loading && FiveAd.config != null && FiveAd.config.formats.Contains(FiveAdFormat.Interstitial))
		{
			state = FiveAdState.Loaded;
			listener?.OnFiveAdLoad(this);
		}
		else
		{
			state = FiveAdState.Error;
			listener?.OnFiveAdError(this, FiveAdErrorCode.NoAd);
		}
	}

	public FiveAdState GetState()
	{
		return state;
	}

	public bool Show()
	{
		if (state != FiveAdState.Loaded)
		{
			return false;
		}
		Debug.Log("[FiveAd] interstitial shown in slot " + slotId);
		state = FiveAdState.Closed;
		listener?.OnFiveAdStart(this);
		listener?.OnFiveAdClose(this);
		return true;
	}

	public void Dispose()
	{
		state = FiveAdState.Closed;
	}
}
