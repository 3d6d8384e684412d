/*
 * Each frame after the save is loaded, shows only the upgrade button for the next sword and hides
 * the locks of swords already reachable. Objects are hidden by moving them to farPosition rather
 * than by disabling them.
 */
using UnityEngine;

public class SwordUpgrade : MonoBehaviour {
	
	Vector3 farPosition = new Vector3(0,0,-1000);
	
	public GameObject sword1Upgrade;
	public GameObject sword1Locked;
	public GameObject sword2Upgrade;
	public GameObject sword2Locked;
	public GameObject sword3Upgrade;
	public GameObject sword3Locked;
	
	
	
	Vector3 positionUpgradeBtn;
	Vector3 positionLockedTxt;

	// Use this for initialization
	void Start () {
		// All three upgrade buttons reuse sword1's starting position, so only one appears there at
		// a time.
		positionLockedTxt = sword1Locked.transform.localPosition;
		positionUpgradeBtn = sword1Upgrade.transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		if (MainMenuController.saveLoaded){
			sword1Locked.transform.localPosition = farPosition;
			if (MainScript.swordLevel == 0)
				sword1Upgrade.transform.localPosition = positionUpgradeBtn;
			else
				sword1Upgrade.transform.localPosition = farPosition;
			
			// Example: swordLevel 1 hides the locks of swords 1 and 2, hides button 1 and shows
			// button 2, while sword3Locked keeps its place.
			if (MainScript.swordLevel >= 1)
				sword2Locked.transform.localPosition = farPosition;
			if (MainScript.swordLevel == 1)
				sword2Upgrade.transform.localPosition = positionUpgradeBtn;
			else
				sword2Upgrade.transform.localPosition = farPosition;
			
			if (MainScript.swordLevel >= 2)
				sword3Locked.transform.localPosition = farPosition;
			if (MainScript.swordLevel == 2)
				sword3Upgrade.transform.localPosition = positionUpgradeBtn;
			else
				sword3Upgrade.transform.localPosition = farPosition;
			
		}
	}
}
