// Stand-in for the iOS store review plug-in: the request is printed, no store is opened.
using UnityEngine;

public static class StoreManager
{
	public static void ReviewApp(string appID) { Debug.Log("StoreManager review " + appID); }
}
