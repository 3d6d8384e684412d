using UnityEngine;

public class LoadGame : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Loads the pending scene, or falls back to the menu when none is set.
		if (MainScript.templevel != null){
			Application.LoadLevel(MainScript.templevel);
		}
		else{
			Application.LoadLevel("Menu");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
