// Stand-in for Google's AdMob plug-in (GoogleMobileAds.Api): no network; an interstitial shows,
// as one log line, only once loaded, and must be loaded again after that.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Engine.Log("AdMob interstitial shown: " + adUnitId);
		}
	}
}
