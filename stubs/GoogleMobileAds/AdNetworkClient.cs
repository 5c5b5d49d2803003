// Stand-in for the ad network (not rebuilt): it fetches nothing, and a load succeeds, answering in the next
// frame as a network would. It keeps and prints what it was asked, in Asked.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	public class AdNetworkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		public static readonly List<string> Asked = new List<string>();

		string ad;
		int loadedFrame = -1;

		void Say(string what)
		{
			Asked.Add(what);
			Console.WriteLine("[ads] " + what);
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			ad = "banner " + adUnitId;
			Say(ad + " " + adSize.width + "x" + adSize.height + " created at " + position);
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			ad = "interstitial " + adUnitId;
			Say(ad + " created");
		}

		public void LoadAd(AdRequest request)
		{
			loadedFrame = Engine.frame + 1;
			Say(ad + " loaded");
		}

		public bool IsLoaded()
		{
			return loadedFrame >= 0 && Engine.frame >= loadedFrame;
		}

		public void ShowBannerView() { Say(ad + " shown"); }
		public void HideBannerView() { Say(ad + " hidden"); }
		public void DestroyBannerView() { Say(ad + " destroyed"); }
		public void ShowInterstitial() { Say(ad + " shown"); }
		public void DestroyInterstitial() { Say(ad + " destroyed"); }
	}
}
