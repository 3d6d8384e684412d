/*
 * Offers the FACEBOOK panel on the main menu, waiting at least two days after it was first seen or
 * last dismissed. Start works out the wait from the saved day and month, and Update shows the
 * panel once when MENU is current. Accepting grants moedasDadas coins and sets FacebookLike, so
 * the panel is never offered again.
 */
using System;
using UnityEngine;

public class FacebookLike : MonoBehaviour {
	
	public UIPanelManager panelManager;
	public int moedasDadas;
	int diaAnterior;
	int mesAnterior;
	
	
	void OkBotao() {
		panelManager.BringIn("MENU");
		// Coins are added before SaveData, so the reward is part of the saved state.
		MainScript.totalCoins += moedasDadas;
		MainScript.SaveData();
		PlayerPrefs.SetInt("FacebookLike", 1);
	}
	
	void cancel() {
		panelManager.BringIn("MENU");
		diaAnterior = System.DateTime.Now.Day;
		PlayerPrefs.SetInt("FBLike_Mostrou_Dia", diaAnterior);
		mesAnterior = System.DateTime.Now.Month;
		PlayerPrefs.SetInt("FBLike_Mostrou_Mes", mesAnterior);
	}
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey("FacebookLike")){
			shouldDisplay = false;
		}
		else{
			if (!PlayerPrefs.HasKey("FBLike_Mostrou_Dia")){
				diaAnterior = DateTime.Now.Day;
				PlayerPrefs.SetInt("FBLike_Mostrou_Dia", diaAnterior);
				mesAnterior = DateTime.Now.Month;
				PlayerPrefs.SetInt("FBLike_Mostrou_Mes", mesAnterior);
			}
			else{
				diaAnterior = PlayerPrefs.GetInt("FBLike_Mostrou_Dia");
				mesAnterior = PlayerPrefs.GetInt("FBLike_Mostrou_Mes");
			}
			
			// Days since the saved day and month, counted across month and year boundaries.
			DateTime visto = new DateTime(DateTime.Now.Year, mesAnterior, 1).AddDays(diaAnterior - 1);
			if (visto > DateTime.Today)
				visto = visto.AddYears(-1);
			int diasPassados = (DateTime.Today - visto).Days;
			
			// Example: saved 31 March and today 2 April gives 2 days, so the panel shows.
			if (diasPassados >= 2)
				shouldDisplay = true;
		}
	}
	
	bool shouldDisplay;
	
	// Update is called once per frame
	void Update () {
		if (shouldDisplay)
			if (panelManager.CurrentPanel && panelManager.CurrentPanel.name == "MENU"){
				shouldDisplay = false;
				panelManager.BringIn("FACEBOOK");
			}
	}
}
