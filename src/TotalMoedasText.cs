using UnityEngine;

/// <summary>
/// Shows the current coin total every frame.
/// </summary>
public class TotalMoedasText : MonoBehaviour {
	
	SpriteText txt;

	// Use this for initialization
	void Start () {
		txt = GetComponent<SpriteText>();
	}
	
	// Update is called once per frame
	void Update () {
		txt.Text = MainScript.totalCoins.ToString();
	}
}
