/*
 * Handles the main-menu buttons: back navigation between shop panels, item purchases paid in
 * coins, real-money packs, game mode launches and the free-coins offer. Escape in Update maps each
 * named panel to its back handler, and on MENU it quits. Coin purchases read prices from
 * PricesStore's text labels and change MainScript's static totals without saving. ShopBack and
 * ToCoins call SaveData, so leaving the shop stores what was bought. A failed purchase opens YOU
 * DONT HAVE COINS, whose back handler returns to SHOP.
 */
using System;
using UnityEngine;

public class GUIButtonsMainMenu : MonoBehaviour {
	
	public UIPanelManager panelManager;
	public MenuStore menuStore;
	public PricesStore pricesStore;
	
	// Update is called once per frame
	void Update () {
		// CurrentPanel is checked first because it can be absent, and Escape does nothing on panel
		// names not listed here.
		if (Input.GetKeyDown(KeyCode.Escape) && panelManager.CurrentPanel){
			if (panelManager.CurrentPanel.name == "SHOP"){
				ShopBack();
			}
			else if (panelManager.CurrentPanel.name == "SHOP COINS"){
				CoinsBack();
			}
			else if (panelManager.CurrentPanel.name == "SHOP TRAPS"){
				TrapsBack();
			}
			else if (panelManager.CurrentPanel.name == "SHOP WEAPONS"){
				WeaponsBack();
			}
			else if (panelManager.CurrentPanel.name == "SHOP LIVES"){
				LivesBack();
			}
			else if (panelManager.CurrentPanel.name == "PLAY MODES"){
				PlayBack();
			}
			else if (panelManager.CurrentPanel.name == "ABOUT"){
				AboutBack();
			}
			else if (panelManager.CurrentPanel.name == "MENU"){
				Application.Quit();
			}
			else if (panelManager.CurrentPanel.name == "YOU DONT HAVE COINS"){
				CoinsBack();
			}
			else if (panelManager.CurrentPanel.name == "BUYING"){
				ToCoins();
			}
			else if (panelManager.CurrentPanel.name == "GET COINS"){
				CoinsBack();
			}
		}
	}
	
	//para o menu
	void ShopBack(){
		panelManager.BringIn("MENU");
		MainScript.SaveData();
	}
	
	void CoinsBack(){
		panelManager.BringIn("SHOP");
	}
	
	void TrapsBack(){
		panelManager.BringIn("SHOP");
	}
	
	void WeaponsBack(){
		panelManager.BringIn("SHOP");
	}
	
	//botao de ir para tela de moedas
	public void ToCoins(){
		panelManager.BringIn("SHOP COINS");
		MainScript.SaveData();
	}
	
	void PlayBack(){
		panelManager.BringIn("MENU");
	}
	
	void AboutBack(){
		panelManager.BringIn("MENU");
	}
	
	void LivesBack(){
		panelManager.BringIn("SHOP");
	}

	//botoes para comprar os itens da loja
	void BuyTesla (){
		// GetPrice parses the label on each call, so the displayed text is the price. With 100
		// coins and a label of 80, 20 coins remain and one Tesla is added.
		if (MainScript.totalCoins >= pricesStore.GetPrice(pricesStore.priceTesla)) {
			MainScript.totalCoins -= pricesStore.GetPrice(pricesStore.priceTesla);
			MainScript.totalTeslas++;
			GameAnalytics.track("BuyTesla");
		}
		else {
			panelManager.BringIn("YOU DONT HAVE COINS");
		}
	}
	
	void BuyTwister (){		
		if (MainScript.totalCoins >= pricesStore.GetPrice(pricesStore.priceTwister)) {
			MainScript.totalCoins -= pricesStore.GetPrice(pricesStore.priceTwister);
			MainScript.totalTwisters++;		
			GameAnalytics.track("BuyTwister");
		}
		else {
			panelManager.BringIn("YOU DONT HAVE COINS");
		}
	}
	
	void BuyShuriken (){		
		// Shurikens are priced by the priceArrows label.
		if (MainScript.totalCoins >= pricesStore.GetPrice(pricesStore.priceArrows)) {
			MainScript.totalCoins -= pricesStore.GetPrice(pricesStore.priceArrows);
			MainScript.totalShurikens++;	
			GameAnalytics.track("BuyShuriken");
		}
		else {
			panelManager.BringIn("YOU DONT HAVE COINS");
		}
	}
	
	void BuyCoins1K (){
		// The enum value is cast to int for BuyCoinPack. The returned bool is ignored, and BUYING
		// is shown whatever it reports.
		menuStore.BuyCoinPack((int)MenuStore.ItemToBuy.Pack1K);
		panelManager.BringIn("BUYING");
	}
	
	void BuyNoAds(){
		menuStore.BuyCoinPack((int)MenuStore.ItemToBuy.NoAds);
		panelManager.BringIn("BUYING");
	}
	
	
	
	void BuyCoins5K (){
		menuStore.BuyCoinPack((int)MenuStore.ItemToBuy.Pack5K);
		panelManager.BringIn("BUYING");
	}
	
	void BuyCoins20K (){
		menuStore.BuyCoinPack((int)MenuStore.ItemToBuy.Pack20K);
		panelManager.BringIn("BUYING");
	}
	
	void UpgradeCotton(){
		// Only this upgrade requires multitouch. Without it, MULTITOUCH WARN shows and no coins
		// are spent.
		if (!Input.multiTouchEnabled){
			panelManager.BringIn("MULTITOUCH WARN");
			return;
		}
			
		if (MainScript.totalCoins >= pricesStore.GetPrice(pricesStore.priceCottonCutter)) {
			MainScript.totalCoins -= pricesStore.GetPrice(pricesStore.priceCottonCutter);
			// All three sword upgrades increment the same swordLevel, so the level counts upgrades
			// bought, not which one. SwordUpgrade uses this level to show the next button.
			MainScript.swordLevel++;
			GameAnalytics.track("BuyCottonCutter");
		}
		else {
			panelManager.BringIn("YOU DONT HAVE COINS");
		}
	}
	
	void UpgradeDoombear(){		
		if (MainScript.totalCoins >= pricesStore.GetPrice(pricesStore.priceDoomBear)) {
			MainScript.totalCoins -= pricesStore.GetPrice(pricesStore.priceDoomBear);
			MainScript.swordLevel++;
			GameAnalytics.track("BuyDoomBear");
		}
		else {
			panelManager.BringIn("YOU DONT HAVE COINS");
		}
	}
	
	void UpgradeKataplush(){		
		if (MainScript.totalCoins >= pricesStore.GetPrice(pricesStore.priceKataplush)) {
			MainScript.totalCoins -= pricesStore.GetPrice(pricesStore.priceKataplush);
			MainScript.swordLevel++;
			GameAnalytics.track("BuyKataplush");
		}
		else {
			panelManager.BringIn("YOU DONT HAVE COINS");
		}
	}
	
	void BuyElder(){		
		if (MainScript.totalCoins >= pricesStore.GetPrice(pricesStore.priceElder)) {
			MainScript.totalCoins -= pricesStore.GetPrice(pricesStore.priceElder);
			// Elder grants 6 lives, Extra Chance 3 and Immortal 12.
			MainScript.extraLifes += 6;
			GameAnalytics.track("BuyElder");
		}
		else {
			panelManager.BringIn("YOU DONT HAVE COINS");
		}
	}
	
	void BuyExtra(){		
		if (MainScript.totalCoins >= pricesStore.GetPrice(pricesStore.priceExtraChance)) {
			MainScript.totalCoins -= pricesStore.GetPrice(pricesStore.priceExtraChance);
			MainScript.extraLifes += 3;
			GameAnalytics.track("BuyExtraChance");
		}
		else {
			panelManager.BringIn("YOU DONT HAVE COINS");
		}
	}
	
	void BuyImmortal(){
		if (MainScript.totalCoins >= pricesStore.GetPrice(pricesStore.priceImmortal)) {
			MainScript.totalCoins -= pricesStore.GetPrice(pricesStore.priceImmortal);
			MainScript.extraLifes += 12;
			GameAnalytics.track("BuyImmortal");
		}
		else {
			panelManager.BringIn("YOU DONT HAVE COINS");
		}
	}
	
	
	void TimeMode(){
		GameAnalytics.track("TimeMode");
		// GameMode is 0, 1 or 2 for time, infinity and insane, and the scene is picked by the
		// local hour.
		MainScript.GameMode = 0;
		
		DateTime hora = System.DateTime.Now;
		// Night runs from 19:00 to 05:59 because Hour must be above 18 or below 6. For example,
		// 18:30 loads the day level and 19:00 the night one. The second test reads the clock again
		// instead of using hora.
		if (hora.Hour > 18 || System.DateTime.Now.Hour < 6){
			MainScript.LoadScene("LevelCasteloNoite");
		}
		else{
			MainScript.LoadScene("LevelCasteloDia");
		}
		
		
		// The banner is hidden when a mode starts.
		AdWhirlBanner.GetInstance().SetVisible(false);
	}
	
	void InfinityMode(){
		GameAnalytics.track("InfinityMode");
		MainScript.GameMode = 1;
		
		DateTime hora = System.DateTime.Now;
		if (hora.Hour > 18 || System.DateTime.Now.Hour < 6){
			MainScript.LoadScene("LevelCasteloNoite");
		}
		else{
			MainScript.LoadScene("LevelCasteloDia");
		}
		
		AdWhirlBanner.GetInstance().SetVisible(false);
	}
	
	void InsaneMode(){
		GameAnalytics.track("InsaneMode");
		MainScript.GameMode = 2;
		
		DateTime hora = System.DateTime.Now;
		if (hora.Hour > 18 || System.DateTime.Now.Hour < 6){
			MainScript.LoadScene("LevelCasteloNoite");
		}
		else{
			MainScript.LoadScene("LevelCasteloDia");
		}
		
		AdWhirlBanner.GetInstance().SetVisible(false);
	}
	
	void CoinsPane(){
		// Android shows GET COINS first, while other platforms go straight to SHOP COINS.
		if (Application.platform == RuntimePlatform.Android){
			panelManager.BringIn("GET COINS");
		}
		else {
			panelManager.BringIn("SHOP COINS");
		}
	}
	
	void GetFreeCoins(){
		// On other platforms this button does nothing.
		if (Application.platform == RuntimePlatform.Android){
			TapjoyManager.GetInstance().ShowOffers();
		}
	}
}
