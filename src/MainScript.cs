/*
 * Game state kept in statics: lasting totals, per-mode bests and the current level's counters.
 * SaveData writes each lasting value to PlayerPrefs under a key named after its field, and
 * LoadData reads the same keys back. LoadScene routes every scene change through the Loading
 * scene, passing the target in templevel. HitCombo is called on each hit to grow the combo and
 * reopen its window.
 */
using UnityEngine;

/// <summary>
/// The game's state, kept in statics so it lives across scenes. SaveData and LoadData keep the
/// player's lasting values in PlayerPrefs; the level's values are reset by Gerenciador.
/// </summary>
public class MainScript : MonoBehaviour {
	
	// Lasting values
	public static int totalCoins;
	public static int totalShurikens;
	public static int totalTeslas;
	public static int totalTwisters;
	public static int extraLifes;
	public static int swordLevel;
	public static bool noAds;
	
	/// <summary>
	/// Counts of traps used, kept apart from the totals still owned.
	/// </summary>
	public static int totalUsedShuriken;
	public static int totalUsedTesla;
	public static int totalUsedTwister;
	
	public static int totalDeadBears;
	public static int totalScore;
	public static int totalDeadPlushs;
	public static int totalMissedBears;
	public static int totalCombos;
	public static int totalScreenSlices;
	
	public static int totalTimeModePlays;
	public static int totalInfinityModePlays;
	public static int totalInsaneModePlays;
	
	public static int bestScoreTimeMode;
	public static int bestScoreInfinityMode;
	public static int bestScoreInsaneMode;
	public static int bestComboTimeMode;
	public static int bestComboInfinityMode;
	public static int bestComboInsaneMode;
	
	// Level values
	public static int GameMode;
	/// <summary>
	/// The scene LoadGame will open; set only by LoadScene.
	/// </summary>
	public static string templevel;
	public static float timegame;
	public static int score;
	public static int deadbears;
	public static int lives;
	public static int lostbplush;
	public static int missedbears;
	public static int screenSlices;
	public static int combocounter;
	public static int maxcombo;
	public static int totalLevelScore;
	/// <summary>
	/// Time left in the combo window; HitCombo sets it back to comboWindow.
	/// </summary>
	public static float countcombo;
	/// <summary>
	/// Set by each hit through HitCombo.
	/// </summary>
	public static bool atingido;
	public static float progressivedificulty;
	public static bool endoflevel;
	public static bool Timetosavelevel;
	
	/// <summary>
	/// Written as save_version on each save.
	/// </summary>
	const int saveVersion = 1;
	
	/// <summary>
	/// How long a hit keeps the combo open; raycast counts it down at half the game's time.
	/// </summary>
	const float comboWindow = 0.5f;
	
	public static void SaveData(){
		PlayerPrefs.SetInt("totalCoins", totalCoins);
		PlayerPrefs.SetInt("totalShurikens", totalShurikens);
		PlayerPrefs.SetInt("totalTeslas", totalTeslas);
		PlayerPrefs.SetInt("totalTwisters", totalTwisters);
		PlayerPrefs.SetInt("extraLifes", extraLifes);
		PlayerPrefs.SetInt("swordLevel", swordLevel);
		PlayerPrefs.SetInt("totalUsedShuriken", totalUsedShuriken);
		PlayerPrefs.SetInt("totalUsedTesla", totalUsedTesla);
		PlayerPrefs.SetInt("totalUsedTwister", totalUsedTwister);
		PlayerPrefs.SetInt("totalDeadBears", totalDeadBears);
		PlayerPrefs.SetInt("totalScore", totalScore);
		PlayerPrefs.SetInt("totalDeadPlushs", totalDeadPlushs);
		PlayerPrefs.SetInt("totalMissedBears", totalMissedBears);
		PlayerPrefs.SetInt("totalCombos", totalCombos);
		PlayerPrefs.SetInt("totalScreenSlices", totalScreenSlices);
		PlayerPrefs.SetInt("totalTimeModePlays", totalTimeModePlays);
		PlayerPrefs.SetInt("totalInfinityModePlays", totalInfinityModePlays);
		PlayerPrefs.SetInt("totalInsaneModePlays", totalInsaneModePlays);
		PlayerPrefs.SetInt("bestScoreTimeMode", bestScoreTimeMode);
		PlayerPrefs.SetInt("bestScoreInfinityMode", bestScoreInfinityMode);
		PlayerPrefs.SetInt("bestScoreInsaneMode", bestScoreInsaneMode);
		PlayerPrefs.SetInt("bestComboTimeMode", bestComboTimeMode);
		PlayerPrefs.SetInt("bestComboInfinityMode", bestComboInfinityMode);
		PlayerPrefs.SetInt("bestComboInsaneMode", bestComboInsaneMode);
		// The keys match LoadData's one for one, so a value added to one method needs adding to
		// the other.
		PlayerPrefs.SetInt("save_version", saveVersion);
	}
	
	/// <summary>
	/// GetInt returns 0 for a key never saved, so a first run loads every value as zero.
	/// </summary>
	public static void LoadData(){
		totalCoins = PlayerPrefs.GetInt("totalCoins");
		totalShurikens = PlayerPrefs.GetInt("totalShurikens");
		totalTeslas = PlayerPrefs.GetInt("totalTeslas");
		totalTwisters = PlayerPrefs.GetInt("totalTwisters");
		extraLifes = PlayerPrefs.GetInt("extraLifes");
		swordLevel = PlayerPrefs.GetInt("swordLevel");
		totalUsedShuriken = PlayerPrefs.GetInt("totalUsedShuriken");
		totalUsedTesla = PlayerPrefs.GetInt("totalUsedTesla");
		totalUsedTwister = PlayerPrefs.GetInt("totalUsedTwister");
		totalDeadBears = PlayerPrefs.GetInt("totalDeadBears");
		totalScore = PlayerPrefs.GetInt("totalScore");
		totalDeadPlushs = PlayerPrefs.GetInt("totalDeadPlushs");
		totalMissedBears = PlayerPrefs.GetInt("totalMissedBears");
		totalCombos = PlayerPrefs.GetInt("totalCombos");
		totalScreenSlices = PlayerPrefs.GetInt("totalScreenSlices");
		totalTimeModePlays = PlayerPrefs.GetInt("totalTimeModePlays");
		totalInfinityModePlays = PlayerPrefs.GetInt("totalInfinityModePlays");
		totalInsaneModePlays = PlayerPrefs.GetInt("totalInsaneModePlays");
		bestScoreTimeMode = PlayerPrefs.GetInt("bestScoreTimeMode");
		bestScoreInfinityMode = PlayerPrefs.GetInt("bestScoreInfinityMode");
		bestScoreInsaneMode = PlayerPrefs.GetInt("bestScoreInsaneMode");
		bestComboTimeMode = PlayerPrefs.GetInt("bestComboTimeMode");
		bestComboInfinityMode = PlayerPrefs.GetInt("bestComboInfinityMode");
		bestComboInsaneMode = PlayerPrefs.GetInt("bestComboInsaneMode");
	}
	
	/// <summary>
	/// Keeps the scene's name for LoadGame, which the "Loading" scene holds.
	/// </summary>
	public static void LoadScene(string name){
		// Set before the load, so the Loading scene's LoadGame can read which scene to open.
		templevel = name;
		Application.LoadLevel("Loading");
	}
	
	public static void HitCombo(){
		atingido = true;
		// Each hit adds one to the combo; countcombo is then reset to the full window of 0.5.
		combocounter++;
		countcombo = comboWindow;
	}
}
