// Stand-in for the AdWhirl banner ad service: it remembers whether the banner is shown and prints
// each change; no ad is fetched.
using UnityEngine;

public class AdWhirlBanner
{
	static AdWhirlBanner instance;
	public bool visible { get; private set; }

	public static AdWhirlBanner GetInstance() {
		return instance ?? (instance = new AdWhirlBanner());
	}

	public void SetVisible(bool show) {
		visible = show;
		Debug.Log("AdWhirl banner " + (show ? "shown" : "hidden"));
	}
}
