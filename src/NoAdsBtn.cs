using UnityEngine;

/// <summary>
/// Once ads are removed, the button deletes itself and hides the banner.
/// </summary>
public class NoAdsBtn : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (MainScript.noAds){
			Destroy(gameObject);
			AdWhirlBanner.GetInstance().SetVisible(false);
		}
	}
}
