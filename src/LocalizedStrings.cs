/// <summary>
/// The menu's texts; OrdemTextos gives each one's place in str.
/// </summary>
public class LocalizedStrings {
	
	public enum OrdemTextos {
		Menu, PlayModes, Shop, ShopCoins, ShopTraps, ShopWeapons, ShopLives, About, GetCoins,
		TimeMode, InfinityMode, InsaneMode
	}
	
	public static string[] str = {
		"MENU", "PLAY MODES", "SHOP", "SHOP COINS", "SHOP TRAPS", "SHOP WEAPONS", "SHOP LIVES", "ABOUT", "GET COINS",
		"TIME MODE", "INFINITY MODE", "INSANE MODE"
	};
}
