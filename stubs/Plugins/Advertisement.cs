// Stand-in for Unity Ads (UnityEngine.Advertisements), the ad network AdsManager uses: interstitials print; a rewarded video plays and reports at once that it was watched.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Finished = 2 }

	public class ShowOptions {
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement {
		public static bool IsReady() { return true; }

		public static void Show() { Debug.Log("Advertisement: interstitial shown"); }

		public static void Show(string placementId, ShowOptions options) {
			if (options == null || options.resultCallback == null) { Show(); return; }
			Debug.Log("Advertisement: rewarded video " + (placementId ?? "") + " played to the end");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
