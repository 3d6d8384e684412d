/*
 * Checks that a first start writes a save version, prints an interstitial call and shows the
 * banner, and that a later launch restores coins, teslas and the ad setting without creating the
 * save again.
 */
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void FirstStartCreatesTheSaveAndALaterStartLoadsIt() {
		Jogo.Start();
		Assert.True(PlayerPrefs.HasKey("save_version"));
		Assert.Contains("criando save", Jogo.Printed);
		Assert.Contains("displayInterstitial", Jogo.Printed);
		Assert.True(AdWhirlBanner.GetInstance().visible);

		MainScript.totalCoins = 700;
		MainScript.totalTeslas = 2;
		MainScript.SaveData();
		// NoAds is set after SaveData, so the relaunch must read it on its own to set noAds and
		// hide the banner.
		PlayerPrefs.SetInt("NoAds", 1);
		// Zeroed so the asserts after Launch can only pass if the saved values are loaded back.
		MainScript.totalCoins = MainScript.totalTeslas = 0;
		Jogo.Launch();
		Assert.Equal(700, MainScript.totalCoins);
		Assert.Equal(2, MainScript.totalTeslas);
		Assert.True(MainScript.noAds);
		Assert.False(AdWhirlBanner.GetInstance().visible);
		Assert.DoesNotContain("criando save", Jogo.Printed);
	}
}
