using UnityEngine;

/// <summary>
/// The achievements and what they are earned by. Bears killed, sword upgrades and lives are the
/// game's own totals, read here under the achievements' names.
/// </summary>
public class ListaConquistas {
	
	public static bool Kill600;
	public static bool Kill1200;
	public static bool Kill2500;
	public static bool Upgrade3;
	public static bool Traps3;
	public static bool SaveTheTrain;
	public static bool PTTNight;
	public static bool GodMode50;
	
	public static bool Cyclonic;
	public static bool Net;
	public static bool Plush;
	public static bool Train;
	public static bool Night;
	
	public static int UrsosMortos { get { return MainScript.totalDeadBears; } }
	public static int UpGradeSwords { get { return MainScript.swordLevel; } }
	public static int Vidas { get { return MainScript.extraLifes; } }
}
