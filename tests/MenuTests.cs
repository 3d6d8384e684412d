/*
 * Checks the menu scene: panel navigation, shop prices, purchases confirmed by the billing plugin,
 * offer points, prompts shown after some days, level loading, page swipes, achievements, credits
 * and helper tools. Each test starts from Jogo.Start and moves between panels with keys, button
 * presses and swipes, or directly with Scenes.panels.BringIn. It then checks the panel shown by
 * Jogo.Panel, label texts, MainScript's static totals and saved PlayerPrefs. Store and offer
 * replies come from messages sent to the MenuStore object and from offers commands. Prompt timing
 * is set by writing the day and month last shown into PlayerPrefs before Jogo.Launch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void BackKeyAndBackButtonsLeadEachPanelBackAndQuitFromMenu() {
		Jogo.Start();
		// The panel Escape leads back to from each panel: shop subpanels and the no-coins panel go
		// to SHOP, BUYING goes to SHOP COINS, and the rest go to MENU.
		Dictionary<string, string> back = new Dictionary<string, string> {
			{ "SHOP", "MENU" }, { "SHOP COINS", "SHOP" }, { "SHOP TRAPS", "SHOP" }, { "SHOP WEAPONS", "SHOP" },
			{ "SHOP LIVES", "SHOP" }, { "PLAY MODES", "MENU" }, { "ABOUT", "MENU" }, { "YOU DONT HAVE COINS", "SHOP" },
			{ "BUYING", "SHOP COINS" }, { "GET COINS", "SHOP" } };
		foreach (KeyValuePair<string, string> p in back) {
			// Brings the panel in directly, so only the Escape handling of that panel is tested.
			Scenes.panels.BringIn(p.Key);
			Jogo.Run("key Escape", "frames 1");
			Assert.Equal(p.Value, Jogo.Panel);
		}
		Jogo.Run("press ShopButton BringIn", "press GUIButtonsMainMenu CoinsPane");
		Assert.Equal("GET COINS", Jogo.Panel);
		Jogo.Run("press GUIButtonsMainMenu ToCoins");
		Assert.Equal("SHOP COINS", Jogo.Panel);
		// Leaving the shop saves the coin total, which the saved 5 below shows.
		MainScript.totalCoins = 5;
		Jogo.Run("press GUIButtonsMainMenu ShopBack");
		Assert.Equal("MENU", Jogo.Panel);
		Assert.Equal(5, PlayerPrefs.GetInt("totalCoins"));
		Jogo.Run("key Escape", "frames 1");
		// Escape on MENU itself quits the application.
		Assert.True(Host.quit);
	}

	[Fact]
	public void BuyingWithCoinsAtTheLabelsPricesUpdatesLabelsAndSwords() {
		Jogo.Start();
		MainScript.totalCoins = 1400;
		Jogo.Run("press ShopButton BringIn", "press TrapsButton BringIn", "press GUIButtonsMainMenu BuyTesla",
			"press GUIButtonsMainMenu BuyShuriken", "press GUIButtonsMainMenu BuyTwister", "frames 1");
		// Prices of 150, 50 and 150 leave 1400 - 350 = 1050 coins.
		Assert.Equal(1400 - 150 - 50 - 150, MainScript.totalCoins);
		Assert.Equal("1", Jogo.Label("Teslas"));
		Assert.Equal("1", Jogo.Label("Arrows"));
		Assert.Equal("1", Jogo.Label("Twisters"));
		Jogo.Run("key Escape", "frames 1", "press WeaponsButton BringIn", "press GUIButtonsMainMenu UpgradeKataplush", "frames 1");
		Assert.Equal(1, MainScript.swordLevel);
		// The first upgrade's item is moved back to z -1000 and the next one placed at (100, 200,
		// 0); comparing ToString checks only to one decimal place.
		Assert.Equal(-1000, GameObject.Find("Sword1Upgrade").transform.localPosition.z);
		Assert.Equal(new Vector3(100, 200, 0).ToString(), GameObject.Find("Sword2Upgrade").transform.localPosition.ToString());
		Jogo.Run("key Escape", "frames 1", "press LivesButton BringIn", "press GUIButtonsMainMenu BuyElder", "frames 1");
		Assert.Equal(6, MainScript.extraLifes);
		Assert.Equal("6", Jogo.Label("Lives2"));
		Jogo.Run("key Escape", "frames 2");
		// 200 coins are left, so the sword upgrade and the elder lives cost 850 of the 1050.
		Assert.Equal("200", Jogo.Label("Coins"));
	}

	[Fact]
	public void TooFewCoinsForAnyItemOrNoMultitouchBuysNothing() {
		Jogo.Start();
		// 40 coins is less than the price of every item below, so each press leads to the no-coins
		// panel.
		MainScript.totalCoins = 40;
		foreach (string buy in new[] { "BuyTesla", "BuyTwister", "BuyShuriken", "UpgradeCotton", "UpgradeDoombear",
				"UpgradeKataplush", "BuyElder", "BuyExtra", "BuyImmortal" }) {
			Scenes.panels.BringIn("SHOP");
			Jogo.Run("press GUIButtonsMainMenu " + buy);
			Assert.Equal("YOU DONT HAVE COINS", Jogo.Panel);
		}
		Assert.Equal(40, MainScript.totalCoins);
		Assert.Equal(0, MainScript.totalTeslas + MainScript.totalTwisters + MainScript.totalShurikens + MainScript.swordLevel + MainScript.extraLifes);
		MainScript.totalCoins = 5000;
		// Without multitouch a sword upgrade shows the warning panel and charges nothing, even
		// with 5000 coins.
		Input.multiTouchEnabled = false;
		Jogo.Run("press GUIButtonsMainMenu UpgradeCotton");
		Assert.Equal("MULTITOUCH WARN", Jogo.Panel);
		Assert.Equal(5000, MainScript.totalCoins);
		Assert.Equal(0, MainScript.swordLevel);
	}

	[Fact]
	public void CoinPackAndNoAdsAreCreditedOnlyOnceTheBillingPluginConfirms() {
		Jogo.Start();
		// After 20 frames the request has been sent and the panel waits, but no coins are given
		// until the plugin confirms.
		Jogo.Run("press GUIButtonsMainMenu BuyCoins1K", "frames 20");
		Assert.Equal("BUYING", Jogo.Panel);
		Assert.Contains("purchase requested: " + MenuStore.GetPackName(1), Jogo.Printed);
		Assert.Equal(0, MainScript.totalCoins);
		// Sends the confirmation message for the 1000-coin pack, the way the billing plugin would.
		GameObject.Find("MenuStore").SendMessage("PurchaseConfirmed", MenuStore.GetPackName(1));
		Jogo.Run("frames 1");
		Assert.Equal("EARNED COINS", Jogo.Panel);
		Assert.Equal(1000, MainScript.totalCoins);
		Assert.Equal(1000, PlayerPrefs.GetInt("totalCoins"));
		Assert.Contains("EARNED 1000 COINS", Jogo.Label("EarnedMessage"));

		// Pack 4 removes ads: the banner is hidden, its button is gone and the choice is saved as
		// 1.
		Jogo.Run("press GUIButtonsMainMenu BuyNoAds");
		GameObject.Find("MenuStore").SendMessage("PurchaseConfirmed", MenuStore.GetPackName(4));
		Jogo.Run("frames 1", "press GUIButtonsMainMenu ToCoins", "frames 1");
		Assert.True(MainScript.noAds);
		Assert.False(AdWhirlBanner.GetInstance().visible);
		Assert.Null(GameObject.Find("NoAdsBtn"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoAds"));
	}

	[Fact]
	public void OfflineSendsNoPurchaseAndAnUnknownProductIsRefused() {
		Jogo.Start();
		// While offline no purchase request is sent.
		Application.internetReachability = NetworkReachability.NotReachable;
		Jogo.Run("press GUIButtonsMainMenu BuyCoins5K");
		Assert.DoesNotContain("purchase requested", Jogo.Printed);
		// A product name the store does not know is refused and credits nothing.
		GameObject.Find("MenuStore").SendMessage("PurchaseConfirmed", MenuStore.AppID + ".gems");
		Jogo.Run("frames 1");
		Assert.Contains("INVALID ITEM", Jogo.Label("EarnedMessage"));
		Assert.Equal(0, MainScript.totalCoins);
	}

	[Fact]
	public void OfferPointsArePolledSpentAndTurnedIntoCoins() {
		Jogo.Start();
		// Within 260 frames the 30 offer points are read, spent to a balance of 0 and turned into
		// 30 coins.
		Jogo.Run("press GUIButtonsMainMenu GetFreeCoins", "offers 30", "frames 260");
		Assert.Contains("offer wall shown", Jogo.Printed);
		Assert.Equal(30, MainScript.totalCoins);
		Assert.Equal("EARNED COINS", Jogo.Panel);
		Assert.Contains("EARNED 30 COINS", Jogo.Label("EarnedMessage"));
		Assert.Equal(0, TapjoyManager.GetInstance().GetTotalTapPoints());
	}

	[Fact]
	public void AFailedSpendGivesNoCoins() {
		Jogo.Start();
		Jogo.Run("offers 30");
		Jogo.Launch(1);
		// The listener has read the balance; the points go elsewhere before its spend.
		TapjoyManager.GetInstance().RequestSpendTapPoints(30);
		Jogo.Run("frames 5");
		// The spend failed, so no coins are given and the menu stays on MENU.
		Assert.Equal(0, MainScript.totalCoins);
		Assert.Equal("MENU", Jogo.Panel);
	}

	/// <summary>
	/// Only the day and month of the last showing are stored, with no year.
	/// </summary>
	static void Seen(string dia, string mes, DateTime when) {
		PlayerPrefs.SetInt(dia, when.Day);
		PlayerPrefs.SetInt(mes, when.Month);
	}

	[Fact]
	public void RatingPromptAfterFourDaysOpensTheStoreOrWaitsAgain() {
		Jogo.Start();
		// Four days ago is enough for the rating prompt to appear.
		Seen("RateStars_Mostrou_dia", "RateStars_Mostrou_mes", DateTime.Today.AddDays(-4));
		Jogo.Launch();
		Assert.Equal("RATING", Jogo.Panel);
		// OK marks the game as rated and opens the store page.
		Jogo.Run("press Estrela OkBotao");
		Assert.Equal("MENU", Jogo.Panel);
		Assert.True(PlayerPrefs.HasKey("RateStars"));
		Assert.Contains("OpenURL market://details?id=" + MenuStore.AppID, Jogo.Printed);

		Jogo.Start();
		// Three days ago is not enough, so the menu appears.
		Seen("RateStars_Mostrou_dia", "RateStars_Mostrou_mes", DateTime.Today.AddDays(-3));
		Jogo.Launch();
		Assert.Equal("MENU", Jogo.Panel);
		Seen("RateStars_Mostrou_dia", "RateStars_Mostrou_mes", DateTime.Today.AddDays(-5));
		Jogo.Launch();
		// Cancel stores today as the last showing, so the next launch shows no prompt.
		Jogo.Run("press Estrela cancel");
		Assert.Equal(DateTime.Today.Day, PlayerPrefs.GetInt("RateStars_Mostrou_dia"));
		Jogo.Launch();
		Assert.Equal("MENU", Jogo.Panel);
	}

	[Fact]
	public void LikePromptAfterTwoDaysGrantsItsCoinsOnce() {
		Jogo.Start();
		// Two days ago is enough for the like prompt to appear.
		Seen("FBLike_Mostrou_Dia", "FBLike_Mostrou_Mes", DateTime.Today.AddDays(-2));
		Jogo.Launch();
		Assert.Equal("FACEBOOK", Jogo.Panel);
		Jogo.Run("press FacebookLike OkBotao");
		Assert.Equal(500, MainScript.totalCoins);
		Assert.Equal(500, PlayerPrefs.GetInt("totalCoins"));
		// The coins are given once, and the prompt does not appear again.
		Jogo.Launch();
		Assert.Equal("MENU", Jogo.Panel);
		Assert.Equal(500, MainScript.totalCoins);
	}

	[Fact]
	public void PromptsCountTheDaysFromAPreviousMonth() {
		Jogo.Start();
		// This date is always in the previous month: on the 10th it goes back 13 days, which is
		// more than the 4 needed.
		Seen("RateStars_Mostrou_dia", "RateStars_Mostrou_mes", DateTime.Today.AddDays(-(DateTime.Today.Day + 3)));
		Jogo.Launch();
		Assert.Equal("RATING", Jogo.Panel);
		Jogo.Start();
		// On the 10th this goes back 11 days, again into the previous month; even on the 1st it is
		// 2 days back, enough for this prompt.
		Seen("FBLike_Mostrou_Dia", "FBLike_Mostrou_Mes", DateTime.Today.AddDays(-(DateTime.Today.Day + 1)));
		Jogo.Launch();
		Assert.Equal("FACEBOOK", Jogo.Panel);
	}

	[Fact]
	public void EachModeLoadsItsLevelByTheHourThroughTheLoadingScene() {
		// The night scene is chosen from 19:00 up to 5:59, and the day scene otherwise.
		string scene = DateTime.Now.Hour > 18 || DateTime.Now.Hour < 6 ? "LevelCasteloNoite" : "LevelCasteloDia";
		string[] modes = { "TimeMode", "InfinityMode", "InsaneMode" };
		for (int mode = 0; mode < 3; mode++) {
			Jogo.Start();
			Jogo.Run("press GUIButtonsMainMenu " + modes[mode], "frames 1");
			// Every mode goes through the Loading scene first, with the banner hidden, and reaches
			// its level one frame later; GameMode is the mode's index 0, 1 or 2.
			Assert.Equal("Loading", Application.loadedLevelName);
			Assert.False(AdWhirlBanner.GetInstance().visible);
			Jogo.Run("frames 1");
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.Equal(mode, MainScript.GameMode);
		}
	}

	[Fact]
	public void LoaderWithNoPendingSceneLoadsTheMenu() {
		Jogo.Start();
		// Opening Loading with no scene pending leads to the menu on the next frame.
		Application.LoadLevel("Loading");
		Jogo.Run("frames 1");
		Assert.Equal("Loading", Application.loadedLevelName);
		Jogo.Run("frames 1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ADragOfOver30PixelsTurnsTheShopPageAndTheArrowsFollow() {
		Jogo.Start();
		Jogo.Run("press ShopButton BringIn", "frames 1");
		UIPanelManager pages = GameObject.Find("Paginas").GetComponent<UIPanelManager>();
		// The pages start at 1, where there is no left arrow.
		Assert.Equal(1, pages.CurrentPanel.index);
		Assert.Null(GameObject.Find("SetaEsquerda"));
		// A 100-pixel drag to the left turns to the next page, and both arrows then show.
		Jogo.Run("swipe 600 300 500 300", "frames 1");
		Assert.Equal(2, pages.CurrentPanel.index);
		Assert.NotNull(GameObject.Find("SetaEsquerda"));
		Assert.NotNull(GameObject.Find("SetaDireita"));
		// A 20-pixel drag is under 30 pixels, so the page stays.
		Jogo.Run("swipe 600 300 580 300", "frames 1");
		Assert.Equal(2, pages.CurrentPanel.index);
		Jogo.Run("swipe 600 300 500 300", "frames 1");
		Assert.Equal(3, pages.CurrentPanel.index);
		// On the last page the right arrow is gone.
		Assert.Null(GameObject.Find("SetaDireita"));
		// A drag to the right turns back one page.
		Jogo.Run("swipe 500 300 600 300", "frames 1");
		Assert.Equal(2, pages.CurrentPanel.index);
	}

	[Fact]
	public void AchievementsAreSetFromTheGamesTotals() {
		Jogo.Start();
		MainScript.totalDeadBears = 1200;
		MainScript.swordLevel = 3;
		MainScript.extraLifes = 50;
		Jogo.Run("frames 1");
		// 1200 kills reach the 600 and 1200 marks but not 2500.
		Assert.True(ListaConquistas.Kill600 && ListaConquistas.Kill1200 && ListaConquistas.Upgrade3 && ListaConquistas.GodMode50);
		Assert.False(ListaConquistas.Kill2500);
	}

	[Fact]
	public void LabelsShowTheirLocalizedText() {
		Jogo.Start();
		// The title changes with the panel.
		Assert.Equal("MENU", Jogo.Label("Title"));
		Jogo.Run("press PlayButton BringIn", "frames 1");
		Assert.Equal("PLAY MODES", Jogo.Label("Title"));
		Assert.Equal("INSANE MODE", Jogo.Label("InsaneModeLabel"));
	}

	[Fact]
	public void CreditsScrollUpAndRestart() {
		Jogo.Start();
		Jogo.Run("press AboutButton BringIn", "frames 100");
		Transform credits = GameObject.Find("MovimentaAbout").transform;
		// Compared to whole units, the credits are at 200 after 100 frames.
		Assert.Equal(200, credits.localPosition.y, 0);
		Jogo.Run("frames 130");
		// By frame 230 the credits are below 100, so they have started over.
		Assert.True(credits.localPosition.y < 100);
		Jogo.Run("press MovimentaAbout IniciarAbout");
		// IniciarAbout puts the credits back at 0.
		Assert.Equal(0, credits.localPosition.y);
	}

	[Fact]
	public void WipingTheSaveClearsEveryValue() {
		Jogo.Start();
		MainScript.totalCoins = 300;
		// The save is written first so there is a key to wipe.
		MainScript.SaveData();
		Jogo.Run("press testepaineis Painel");
		Assert.False(PlayerPrefs.HasKey("totalCoins"));
		Jogo.Run("frames 1");
		// The wipe then reloads the menu scene on the next frame.
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void EditorHelperSetsEveryButtonToActOnPress() {
		Jogo.Start();
		UnityEngine.Object[] buttons = UnityEngine.Object.FindObjectsOfType(typeof(UIBtnChangePanel));
		Assert.NotEmpty(buttons);
		// Panel buttons act on press from the start.
		foreach (UIBtnChangePanel b in buttons) Assert.Equal(POINTER_INFO.INPUT_EVENT.PRESS, b.whenToInvoke);
		Jogo.Run("press PlayButton BringIn");
		// Setting Executaae makes the helper switch every button to act on press on the next
		// frame.
		GameObject.Find("TRocaCoisadaEZgui").GetComponent<TRocaCoisadaEZgui>().Executaae = true;
		Jogo.Run("frames 1");
		Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType(typeof(UIButton)));
		foreach (UIButton b in UnityEngine.Object.FindObjectsOfType(typeof(UIButton))) Assert.Equal(POINTER_INFO.INPUT_EVENT.PRESS, b.whenToInvoke);
	}
}
