// Stand-in for the Tapjoy offer wall service: it keeps the user's points balance and answers
// requests as the service does, response 4 for the balance and 8 for a spend. Points come only
// from offers the user completes (CompleteOffers, the host's part).
using System.Collections.Generic;
using UnityEngine;

public class TapjoyManager
{
	const int BalanceResponse = 4, SpendResponse = 8;
	static TapjoyManager instance;
	int points;
	HashSet<int> received = new HashSet<int>(), failed = new HashSet<int>();

	public static TapjoyManager GetInstance() {
		return instance ?? (instance = new TapjoyManager());
	}

	public void CompleteOffers(int earned) { points += earned; }

	public void EnableLogging(bool enable) { }

	public void ShowOffers() { Debug.Log("Tapjoy offer wall shown"); }

	public bool RequestGetTapPoints() {
		Answer(BalanceResponse, true);
		return true;
	}

	// A spend above the balance fails and takes nothing.
	public bool RequestSpendTapPoints(int amount) {
		bool enough = amount <= points;
		if (enough) points -= amount;
		Answer(SpendResponse, enough);
		return true;
	}

	void Answer(int response, bool ok) {
		received.Remove(response);
		failed.Remove(response);
		(ok ? received : failed).Add(response);
	}

	public bool DidResponseReceived(int response) { return received.Contains(response); }
	public bool DidRequestFailed(int response) { return failed.Contains(response); }
	public int GetTotalTapPoints() { return points; }
}
