using UnityEngine;

/// <summary>
/// Buys through the Android billing plug-in. The plug-in's message with a confirmed product is
/// kept, and CheckTransaction hands it to MenuStore on the main loop.
/// </summary>
public class MenuStore_Android : MonoBehaviour {
	
	public MenuStore menuStore;
	string produtoConfirmado;
	
	public bool BuyCoinPack(int packID) {
		return BillingFacade.getInstance().buy(MenuStore.GetPackName(packID));
	}
	
	// Sent by the billing plug-in once a purchase is confirmed.
	void PurchaseConfirmed(string productID) {
		produtoConfirmado = productID;
	}
	
	public void CheckTransaction() {
		if (produtoConfirmado != null){
			menuStore.ProcessItemBought(MenuStore.GetItemIDByName(produtoConfirmado));
			menuStore.panelManager.BringIn("EARNED COINS");
			produtoConfirmado = null;
		}
	}
}
