// Stand-in for the StartApp ad service (ads are not rebuilt here): no ad is loaded or shown.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd() { Debug.Log("StartApp: loadAd (no ad service here, no ad loaded)"); }

		// No ad was shown for the back key, so the game handles it.
		public static bool onBackPressed(string gameObjectName) { return false; }
	}
}
