// Stand-in for the nend Unity plugin (an ad service, not rebuilt): no ad is fetched; Load loads at
// once, and a show of a loaded interstitial is seen and clicked.
using System;
using UnityEngine;

namespace NendUnityPlugin.AD
{
	public class NendAdInterstitialLoadEventArgs : EventArgs
	{
	}

	public class NendAdInterstitialShowEventArgs : EventArgs
	{
	}

	public class NendAdInterstitialClickEventArgs : EventArgs
	{
	}

	public class NendAdInterstitial
	{
		static NendAdInterstitial instance;
		public event EventHandler<NendAdInterstitialLoadEventArgs> AdLoaded;
		public event EventHandler<NendAdInterstitialShowEventArgs> AdShown;
		public event EventHandler<NendAdInterstitialClickEventArgs> AdClicked;
		bool loaded;

		static NendAdInterstitial()
		{
			Host.onReset += () => instance = null;
		}

		public static NendAdInterstitial Instance
		{
			get { return instance ?? (instance = new NendAdInterstitial()); }
		}

		public void Load(string apiKey, string spotId)
		{
			loaded = true;
			AdLoaded?.Invoke(this, new NendAdInterstitialLoadEventArgs());
		}

		public void Show()
		{
			if (!loaded)
			{
				return;
			}
			Debug.Log("[nend] interstitial shown");
			AdShown?.Invoke(this, new NendAdInterstitialShowEventArgs());
			AdClicked?.Invoke(this, new NendAdInterstitialClickEventArgs());
		}
	}
}
