/*
 * Wraps one Java class, calling its static methods by name for setup, login and init checks, score
 * submission and the dashboard.
 */
using UnityEngine;

/// <summary>
/// Thin class over the leaderboard plug-in's Java class, as BillingFacade is over billing's.
/// </summary>
public class OpenFeintFacade_Android
{
    AndroidJavaClass cls_OpenFeint;

    public OpenFeintFacade_Android()
    {
        // The thread is attached to the Java VM before the class is resolved, so every later call
        // works from this thread.
        AndroidJNI.AttachCurrentThread();
        cls_OpenFeint = new AndroidJavaClass("com.openfeint.unity.OpenFeintPlugin");
    }

    public void Init(string appName, string key, string secret, string id, int options)
    {
        // Passes its five arguments in order to the Java init method.
        cls_OpenFeint.CallStatic("init", appName, key, secret, id, options);
    }

    public bool isUserLoggedIn()
    {
        return cls_OpenFeint.CallStatic<bool>("isUserLoggedIn");
    }

    public bool isInitialized()
    {
        return cls_OpenFeint.CallStatic<bool>("isInitialized");
    }

    public void SubmitScore(string leaderboardID, int score)
    {
        cls_OpenFeint.CallStatic("submitScore", leaderboardID, score);
    }

    public void OpenDashboard()
    {
        cls_OpenFeint.CallStatic("openDashboard");
    }

    public void LaunchDashboardWithLeaderboardID(string leaderboardID)
    {
        cls_OpenFeint.CallStatic("launchDashboardWithLeaderboardID", leaderboardID);
    }
}
