// Stand-in for the game's Android activity (Java): the ad calls that Util makes print what they
// would show; no ad network is reached.
using UnityEngine;

namespace com.galbelor.plushninja
{
	public class PlushNinjaActivity
	{
		static PlushNinjaActivity instance = new PlushNinjaActivity();

		public static PlushNinjaActivity GetInstance_PlushNinjaActivity() { return instance; }
		public void displayInterstitial() { Debug.Log("Activity: interstitial ad shown"); }
		public void criaSolicitacaoDeAnuncio() { Debug.Log("Activity: ad requested"); }
	}
}
