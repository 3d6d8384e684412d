/*
 * Shows a rating panel on the main menu until the player accepts it, waiting at least four days
 * after it was first seen or last dismissed. Start decides from saved preferences, Update opens
 * RATING when MENU is current, and the two button handlers either end the prompt for good or
 * restart the wait.
 */
using System;
using UnityEngine;

public class Estrela : MonoBehaviour {
	
	public string urlAndroidMarket;
	public UIPanelManager panelManager;
	
	/// <summary>
	/// Sets RateStars, so Start never schedules the prompt again. The iPhone branch returns early
	/// because the review call replaces opening a URL.
	/// </summary>
	void OkBotao() {
		MainScript.SaveData();
		PlayerPrefs.SetInt("RateStars", 1);
		panelManager.BringIn("MENU");
		string urlToOpen = "http://www.evvivia.com";
		
		if (Application.platform == RuntimePlatform.Android) {
			urlToOpen = urlAndroidMarket;
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			StoreManager.ReviewApp(MenuStore.AppID);
			return;
		}
		
		Application.OpenURL(urlToOpen);
	}
	
	int diaAnterior;
	int mesAnterior;
	
	
	/// <summary>
	/// Saving today as the shown date restarts the four-day wait.
	/// </summary>
	void cancel() {
		diaAnterior = System.DateTime.Now.Day;
		PlayerPrefs.SetInt("RateStars_Mostrou_dia", diaAnterior);
		mesAnterior = System.DateTime.Now.Month;
		PlayerPrefs.SetInt("RateStars_Mostrou_mes", mesAnterior);
		panelManager.BringIn("MENU");
	}
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey("RateStars")){
			shouldDisplay = false;
		}
		else{
			if (!PlayerPrefs.HasKey("RateStars_Mostrou_dia")){
				diaAnterior = DateTime.Now.Day;
				PlayerPrefs.SetInt("RateStars_Mostrou_dia", diaAnterior);
				mesAnterior = DateTime.Now.Month;
				PlayerPrefs.SetInt("RateStars_Mostrou_mes", mesAnterior);
			}
			else{
				diaAnterior = PlayerPrefs.GetInt("RateStars_Mostrou_dia");
				mesAnterior = PlayerPrefs.GetInt("RateStars_Mostrou_mes");
			}
			
			// Days since the saved day and month, counted across month and year boundaries.
			DateTime visto = new DateTime(DateTime.Now.Year, mesAnterior, 1).AddDays(diaAnterior - 1);
			// Example: saved 30 December and today 2 January. visto lands in the coming December,
			// moves back a year, and 3 days have passed, so no prompt.
			if (visto > DateTime.Today)
				visto = visto.AddYears(-1);
			int diasPassados = (DateTime.Today - visto).Days;
			
			if (diasPassados >= 4)
				shouldDisplay = true;
		}
	}
	
	bool shouldDisplay;
	
	// Update is called once per frame
	void Update () {
		if (shouldDisplay)
			if (panelManager.CurrentPanel && panelManager.CurrentPanel.name == "MENU"){
				shouldDisplay = false;
				panelManager.BringIn("RATING");
			}
	}
}
