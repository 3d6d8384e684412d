// Use this script to listen to Tap Points Score events
using UnityEngine;

/// <summary>
/// Polls Tapjoy for points, spends all of them, and converts them one-for-one into coins.
/// </summary>
public class TapjoyCreditsListener : MonoBehaviour {
	
	public SpriteText earnedMsg;
	public UIPanelManager panelManager;

	private TapjoyManager manager;
	private bool requestedGetPoints;
	private bool requestedSpentPoints;
	private float elapsedTime;
	private int userCredits;
	
	
	public void Start()
    {
		manager = TapjoyManager.GetInstance();
		manager.EnableLogging(false);
		requestedGetPoints = manager.RequestGetTapPoints();
		
	}


	public void Update()
    {
		if (userCredits > 0){
			if (requestedSpentPoints){
				// Response code 8 is taken as the spend result, and 4, below, as the balance
				// result.
				if (manager.DidResponseReceived(8))
				{
					requestedSpentPoints = false;
					elapsedTime = 0;
					
					// Coins are added only after the spend is confirmed. They are not saved here.
					MainScript.totalCoins += userCredits;
					
					Debug.Log("Earned Coins: " +userCredits);
					
					earnedMsg.Text = "CONGRATULATIONS! YOU\nEARNED " + userCredits + " COINS!";
					panelManager.BringIn("EARNED COINS");
									
					userCredits = 0;
				}
				else if (manager.DidRequestFailed(8))
				{
					Debug.Log("An error ocurred in the network connection.\nPlease try again later");
					// userCredits stays set, so a new spend request goes out next frame.
					requestedSpentPoints = false;
				}
			}
			else{
				// Each frame with a balance and no pending spend sends another spend request.
				requestedSpentPoints = manager.RequestSpendTapPoints(userCredits);
			}
		}
		
		
		if (requestedGetPoints)
        {
			if (manager.DidResponseReceived(4))
            {
				userCredits = manager.GetTotalTapPoints();
				requestedGetPoints = false;
				elapsedTime = 0;
			}
			// If the request failed, reset the elapsed time so we don't check for points immediately and we will try again later
			else if (manager.DidRequestFailed(4))
            {
				elapsedTime = 0;
			}
		}
		
		// Keep track of time since we last checked for points
		// No need to check points more than once every 5 seconds
		elapsedTime += Time.deltaTime;
		// Multiplying by timeScale keeps the interval near five real seconds, because deltaTime is
		// scaled. With the menu's timeScale of 2, the threshold is 10 scaled seconds.
		if (elapsedTime > 5 * Time.timeScale)
        {
			// Check for points again
			requestedGetPoints = manager.RequestGetTapPoints();
			elapsedTime = 0;
		}
	}
}
