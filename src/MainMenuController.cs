/*
 * Each time the menu starts, shows an interstitial, sets the time scale to 2, and loads or creates
 * the save once per run through the static saveLoaded flag. It then shows the banner unless ads
 * are disabled.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {
	
	public static bool saveLoaded;
	
	// Use this for initialization
	void Start () {
		Util.DisplayInterstitial();
		Time.timeScale = 2f;
        if (!saveLoaded){
			if (PlayerPrefs.HasKey("save_version")){
				MainScript.LoadData();
			}
			else{
				print("criando save");
				MainScript.SaveData();
			}
			saveLoaded = true;
			
			if (PlayerPrefs.HasKey("NoAds")){
				MainScript.noAds = true;
			}
		}
        AdWhirlBanner.GetInstance().SetVisible(!MainScript.noAds);
	}
}
