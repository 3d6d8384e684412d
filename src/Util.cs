using UnityEngine;

public class Util : MonoBehaviour {
	
	/// <summary>
	/// Shows the activity's interstitial ad. It needs the Android activity class and will fail on
	/// other platforms.
	/// </summary>
	public static void DisplayInterstitial(){
		AndroidJavaClass jc = new AndroidJavaClass("com.galbelor.plushninja.PlushNinjaActivity");
		AndroidJavaObject jo = jc.CallStatic<AndroidJavaObject>("GetInstance_PlushNinjaActivity");
		jo.Call("displayInterstitial");
	}
	
	public static void CriaSolicitacaoDeAnuncio() {
		AndroidJavaClass jc = new AndroidJavaClass("com.galbelor.plushninja.PlushNinjaActivity");
		AndroidJavaObject jo = jc.CallStatic<AndroidJavaObject>("GetInstance_PlushNinjaActivity");
		jo.Call("criaSolicitacaoDeAnuncio");
	}
}
