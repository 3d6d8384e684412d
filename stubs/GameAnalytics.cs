// Stand-in for the analytics service: each tracked event is printed, nothing is sent.
using UnityEngine;

public static class GameAnalytics
{
	public static void track(string eventName) { Debug.Log("GameAnalytics " + eventName); }
}
