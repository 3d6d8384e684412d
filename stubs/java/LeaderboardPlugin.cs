// Stand-in for the OpenFeint leaderboard plug-in (Java): Init signs the player in; scores and
// dashboards are printed, nothing is sent.
using UnityEngine;

namespace com.openfeint.unity
{
	public class OpenFeintPlugin
	{
		// Signed in for the life of the app's process.
		public static bool initialized;

		public static void init(string appName, string key, string secret, string id, int options) {
			initialized = true;
			Debug.Log("OpenFeint signed in: " + appName);
		}

		public static bool isInitialized() { return initialized; }
		public static bool isUserLoggedIn() { return initialized; }
		public static void submitScore(string leaderboardID, int score) { Debug.Log("OpenFeint score " + score + " to " + leaderboardID); }
		public static void openDashboard() { Debug.Log("OpenFeint dashboard"); }
		public static void launchDashboardWithLeaderboardID(string leaderboardID) { Debug.Log("OpenFeint leaderboard " + leaderboardID); }
	}
}
