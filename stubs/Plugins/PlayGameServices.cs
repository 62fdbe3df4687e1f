// Stand-in for Google Play Games (Prime31 plugin: GPGManager events, PlayGameServices): never signed in unless a test signs in; achievement, leaderboard and sign-out calls print.
using System;
using UnityEngine;

namespace Prime31 {
	public static class GPGManager {
		public static event Action<string> authenticationSucceededEvent;
		public static event Action<string> authenticationFailedEvent;
		public static event Action userSignedOutEvent;

		internal static void Succeeded(string playerId) { if (authenticationSucceededEvent != null) authenticationSucceededEvent(playerId); }
		internal static void Failed(string error) { if (authenticationFailedEvent != null) authenticationFailedEvent(error); }
		internal static void SignedOut() { if (userSignedOutEvent != null) userSignedOutEvent(); }
	}

	public static class PlayGameServices {
		static bool signedIn;

		public static bool isSignedIn() { return signedIn; }

		/// <summary>
		/// Unlike the plugin, which starts Google's sign-in flow, each call here reports failure
		/// until SignInForTest has run and reports "TestPlayer" afterwards.
		/// </summary>
		public static void authenticate() {
			if (signedIn) { GPGManager.Succeeded("TestPlayer"); return; }
			Debug.Log("PlayGameServices: authenticate: not signed in");
			GPGManager.Failed("not signed in");
		}

		public static void signOut() {
			Debug.Log("PlayGameServices: signOut");
			bool was = signedIn;
			signedIn = false;
			if (was) GPGManager.SignedOut();
		}

		public static void showAchievements() { Debug.Log("PlayGameServices: showAchievements" + State()); }
		public static void showLeaderboards() { Debug.Log("PlayGameServices: showLeaderboards" + State()); }
		public static void unlockAchievement(string achievementId, bool showsCompletionNotification = true) { Debug.Log("PlayGameServices: unlockAchievement " + achievementId + State()); }
		public static void submitScore(string leaderboardId, long score) { Debug.Log("PlayGameServices: submitScore " + leaderboardId + " " + score + State()); }

		static string State() { return signedIn ? "" : " (not signed in)"; }

		// For tests only: the player signs in; raises authenticationSucceededEvent.
		public static void SignInForTest() {
			signedIn = true;
			Debug.Log("PlayGameServices: signed in (test)");
			GPGManager.Succeeded("TestPlayer");
		}
	}
}
