// Stand-in for the Android billing plug-in (Java): it takes purchase requests and prints them,
// and answers unpaid: no purchase is ever confirmed by it.
using UnityEngine;

namespace com.qubyte.plugin.android_billing
{
	public class BillingManager
	{
		public static void Init(string key) { Debug.Log("BillingManager started"); }

		public static bool requestPurchase(string productID) {
			Debug.Log("BillingManager purchase requested: " + productID);
			return true;
		}

		public static void stopService() { Debug.Log("BillingManager stopped"); }
	}
}
