using UnityEngine;

public class MenuStore : MonoBehaviour {

	public const string AppName = "Plush Ninja";
	public const string AppID = "com.galbelor.plushninja";
	
	
	const string PACK_1K_CASH = AppID + ".cash_1k";
	const string PACK_5K_CASH = AppID + ".cash_5k"; 
	const string PACK_20K_CASH = AppID + ".cash_20k";
	const string NoAds = AppID + ".no_ads";
	
	public MenuStore_Android store_android;
	public MenuStore_ios store_ios;
	public UIPanelManager panelManager;
	public SpriteText earnedMessage;
	public GUIButtonsMainMenu buttonsScript;
	
	public enum ItemToBuy {
		Pack1K = 1, Pack5K, Pack20K, NoAds
	}

	public bool BuyCoinPack(int packID) {
#if (UNITY_ANDROID && (!UNITY_EDITOR))
		return store_android.BuyCoinPack(packID);
#else
		return store_android.BuyCoinPack(packID);
#endif
	}
	
	// Update is called once per frame
	void Update () {
#if UNITY_ANDROID && (!UNITY_EDITOR)
		store_android.CheckTransaction();
#else
		store_android.CheckTransaction();
#endif
	}
	
	//aqui alguem fala que o item foi comprado e diz o que se faz 
	public bool ProcessItemBought(ItemToBuy itemToBuy) {
			
		int bonus = 0;
		bool found = false;
		switch (itemToBuy){
			case ItemToBuy.Pack1K:		
				bonus = 1000;
				found = true;
				break;
			case ItemToBuy.Pack5K:
				bonus = 5000;
				found = true;
				break;
			case ItemToBuy.Pack20K:
				bonus = 20000;
				found = true;
				break;
			case ItemToBuy.NoAds:
				PlayerPrefs.SetInt("NoAds", 1);
				MainScript.noAds = true;
				found = true;
				break;
		}
		
		if (found)
		{
			if (bonus > 0){
				MainScript.totalCoins += bonus;
				PlayerPrefs.SetInt("totalCoins", MainScript.totalCoins);
				earnedMessage.Text = "CONGRATULATIONS! YOU\nEARNED " + bonus + " COINS!";
			}
			else {
				earnedMessage.Text = "BANNER ADS ARE\nNOW DISABLED!";
			}
			
			GameAnalytics.track(GetPackName((int)itemToBuy));
		}
		else {
			earnedMessage.Text = "AN ERROR OCCURED WHILE\nPROCESSING YOUR PURCHASE.\nINVALID ITEM.";
		}
			
		return found;
		
	}
	
	public static string GetPackName(int packID){
		string packName = string.Empty;
		switch (packID){
			case (int)ItemToBuy.Pack1K:				
				packName = PACK_1K_CASH;
				break;
			case (int)ItemToBuy.Pack5K:				
				packName = PACK_5K_CASH;
				break;
			case (int)ItemToBuy.Pack20K:				
				packName = PACK_20K_CASH;
				break;
			case (int)ItemToBuy.NoAds:				
				packName = NoAds;
				break;
			default:			
				return null;
		}
		
		return packName;
	}
	
    public static ItemToBuy GetItemIDByName(string packName){
        switch (packName)
        {
            case PACK_1K_CASH:
                return ItemToBuy.Pack1K;
            case PACK_5K_CASH:
                return ItemToBuy.Pack5K;
            case PACK_20K_CASH:
                return ItemToBuy.Pack20K;
            case NoAds:
                return ItemToBuy.NoAds;
        }
        return 0;
    }
}
