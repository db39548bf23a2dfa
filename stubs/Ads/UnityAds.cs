// Stand-in for Unity Ads (UnityEngine.Advertisements): no network; a video shows, as one log line,
// only once the service is initialised.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string appId, bool testMode)
		{
			initialized = true;
		}

		public static void Show()
		{
			if (initialized) Engine.Log("Unity Ads video shown");
		}
	}
}
