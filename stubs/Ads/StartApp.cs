// Stand-in for the StartApp ads SDK (StartApp.StartAppWrapper): no network; an ad shows, as one
// log line, only once loaded, and must be loaded again after that.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static bool loaded;

		public static void init()
		{
		}

		public static void loadAd()
		{
			loaded = true;
		}

		public static void showAd()
		{
			if (!loaded) return;
			loaded = false;
			Engine.Log("StartApp ad shown");
		}
	}
}
