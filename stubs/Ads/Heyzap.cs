// Stand-in for the Heyzap ads SDK (Heyzap.HeyzapAds, Heyzap.HZInterstitialAd): no network; an
// interstitial shows, as one log line, only once fetched, and must be fetched again after that.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void start(string publisherId, int options)
		{
		}
	}

	public static class HZInterstitialAd
	{
		internal static bool fetched;

		public static void fetch()
		{
			fetched = true;
		}

		public static void show()
		{
			if (!fetched) return;
			fetched = false;
			Engine.Log("Heyzap interstitial shown");
		}
	}
}
