/*
 * Keeps one persistent object that starts the leaderboard service and offers static calls to
 * submit scores or open the dashboard or a mode's leaderboard. Awake keeps the first instance
 * across scenes and destroys later copies, and Start creates the facade and initializes it. Every
 * static call does nothing in the editor, and scores and leaderboards also need a logged-in user.
 */
using UnityEngine;


public class OpenFeintController : MonoBehaviour {
	
	private const string appName = "Plush Ninja";
	private const string key = "YOUR_OPENFEINT_KEY";
	private const string secret = "YOUR_OPENFEINT_SECRET";
	private const string id = "YOUR_OPENFEINT_APP_ID";
	
	public static string TimeModeLeaderBoardID = "992156";
	public static string InfinityModeLeaderBoardID = "992186";
	public static string InsaneModeLeaderBoardID = "992196";
	
	private static OpenFeintFacade_Android openFeint;
	private static OpenFeintController instance;
	
	void Awake() {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad(this);
		}
		else {
			Destroy(gameObject);
		}
	}
	
	void Start () {
		openFeint = new OpenFeintFacade_Android();
		Init();
	}

	
	public static void Init() {
		if (Application.isEditor == false) {
			// Init is skipped when the user is already logged in or the facade is already
			// initialized, so calling it again does not re-initialize.
			if (openFeint.isUserLoggedIn() == false && openFeint.isInitialized() == false){
				Debug.Log("---- INIT OpenFeint ----");
				openFeint.Init(appName, key, secret, id, 0);
			}
		}
	}
	
	public static void ReportScore(int score, string leaderboard) {
		if (Application.isEditor == false) {
			if (openFeint.isUserLoggedIn()) {
				openFeint.SubmitScore(leaderboard, score);
			}
		}
	}
	
	public static void ViewDashboard() {
		if (Application.isEditor == false){
			openFeint.OpenDashboard();
		}
	}
	
	public static void ViewLeaderBoard(string leaderBoardID) {
		if (Application.isEditor == false){
			if (openFeint.isUserLoggedIn()){
				openFeint.LaunchDashboardWithLeaderboardID(leaderBoardID);
			}
		}
	}
	
	void OpenFeintDashboard(){
		ViewDashboard();
	}
}
