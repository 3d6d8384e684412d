using UnityEngine;

public class testepaineis : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	/// <summary>
	/// Wipes every saved preference, including coins and purchases, then reloads the menu scene.
	/// </summary>
	void Painel(){
		
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("Menu");
	}
}
