// Stand-in for GameAnalytics (GameAnalyticsSDK): a progression event prints.
using UnityEngine;

namespace GameAnalyticsSDK {
	public enum GAProgressionStatus { Start = 1, Complete, Fail }

	public static class GameAnalytics {
		public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression01) {
			Debug.Log("GameAnalytics: progression " + progressionStatus + " " + progression01);
		}
	}
}
