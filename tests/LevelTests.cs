/*
 * Drives whole levels through the Jogo helper: each test starts the menu or a level, feeds it
 * frames, keys, button presses and swipes as command strings, and then checks MainScript's static
 * state, the panel and label texts, saved PlayerPrefs and how often sounds have played. Tests
 * often write MainScript's static fields directly to force a state, such as no lives left or a
 * given combo, and then run frames so the scripts react to it. Jogo.Until runs the game until its
 * condition holds, so each check depends on the frames run before it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Counts only components whose GameObject is active in the hierarchy, since FindObjectsOfType
	/// skips inactive and destroyed objects.
	/// </summary>
	static int Count(System.Type t) { return Object.FindObjectsOfType(t).Length; }

	/// <summary>
	/// GameObject.Find gives null for a missing or inactive object, so a wrong sound name makes
	/// this throw rather than return 0.
	/// </summary>
	static int Played(string sound) { return GameObject.Find(sound).GetComponent<AudioSource>().timesPlayed; }

	[Fact]
	public void TimeModeCountsDownThenEndsSavesTotalsAndCarriesLives() {
		Jogo.Start();
		// The asserts below show that the two bought lives are added to the 3 a game starts with,
		// giving 5, and are taken from the store during play and given back at the end.
		MainScript.extraLifes = 2;
		Jogo.Run("press GUIButtonsMainMenu TimeMode", "frames 3");
		Assert.Equal(5, MainScript.lives);
		Assert.Equal(0, MainScript.extraLifes);
		Assert.Contains("criaSolicitacaoDeAnuncio", Jogo.Printed);
		Jogo.Run("frames 50");
		// The value is compared to whole seconds, and 179 shows as 2:59 in minutes and seconds,
		// which the label check on its first three characters relies on.
		Assert.Equal(179, MainScript.timegame, 0);
		Assert.StartsWith("2:5", Jogo.Label("Time"));
		// Leaves just over a second so that the next frames run the clock out.
		MainScript.timegame = 1.01f;
		Jogo.Run("frames 3");
		Assert.True(MainScript.endoflevel);
		Assert.Equal("END", Jogo.Panel);
		// A time scale of 0 freezes the game on the end panel.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2, MainScript.extraLifes);
		Assert.Equal(1, MainScript.totalTimeModePlays);
		// The play count is already saved, not just held in memory.
		Assert.Equal(1, PlayerPrefs.GetInt("totalTimeModePlays"));
	}

	[Fact]
	public void OnlyTimeModeEndsByTimeAndAnyModeEndsWhenLivesRunOut() {
		Jogo.Level("InfinityMode");
		Jogo.Run("frames 1");
		// In this mode time running out does nothing, and with no lives left the asserts show the
		// end comes between 100 and 160 frames later, not at once.
		MainScript.timegame = 0;
		MainScript.lives = 0;
		Jogo.Run("frames 100");
		Assert.False(MainScript.endoflevel);
		Jogo.Run("frames 60");
		Assert.True(MainScript.endoflevel);
		Assert.Equal("END", Jogo.Panel);
		Assert.Equal(1, MainScript.totalInfinityModePlays);
	}

	[Fact]
	public void InsaneModeRampsTheDifficultyFasterAndSpeedsUp() {
		Jogo.Level("InsaneMode");
		Jogo.Run("frames 1");
		canhaodeurso canhao = Jogo.Find<canhaodeurso>();
		// This is the mode's difficulty step, checked before it ramps.
		Assert.Equal(0.5f, MainScript.progressivedificulty);
		// Once the time chance reaches 60, the next frame shows the speed-up to a time scale of 3
		// and a quantity chance of at least 80.
		Jogo.Until(() => canhao.ChancedeTempo >= 60);
		Jogo.Run("frames 1");
		Assert.Equal(3, Time.timeScale);
		Assert.True(canhao.ChancedeQuantidade >= 80);
		// Escape pauses the game, which freezes time at scale 0.
		Jogo.Run("key Escape", "frames 2");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void CoinsWonAtTheEndDependOnTheModeAndAreCreditedOnce() {
		string[] modes = { "TimeMode", "InfinityMode", "InsaneMode" };
		// Coins won per point of the best combo: with maxcombo 3, TimeMode and InsaneMode give 30
		// and InfinityMode gives 15.
		int[] perCombo = { 10, 5, 10 };
		for (int m = 0; m < 3; m++) {
			Jogo.Level(modes[m]);
			Jogo.Run("frames 1");
			MainScript.maxcombo = 3;
			MainScript.lives = 0;
			Jogo.Until(() => MainScript.endoflevel);
			Jogo.Run("frames 10");
			// The total is exactly one mode's winnings, even after 10 more frames on the end
			// screen, which shows the coins are credited only once.
			Assert.Equal(3 * perCombo[m], MainScript.totalCoins);
			Assert.Equal((3 * perCombo[m]).ToString(), Jogo.Label("CoinsWon"));
		}
	}

	[Fact]
	public void LeaderboardSignsInAtStartAndGetsTheBestScoreAndTheBoards() {
		Jogo.Start();
		Assert.Contains("OpenFeint signed in", Jogo.Printed);
		// The sign-in is checked first, then the dashboard button.
		Jogo.Run("press OpenFeintController OpenFeintDashboard");
		Assert.Contains("OpenFeint dashboard", Jogo.Printed);
		Jogo.Run("press GUIButtonsMainMenu InsaneMode", "frames 3");
		// The best score is set before the end so that 77 is the score sent to the InsaneMode
		// board.
		MainScript.bestScoreInsaneMode = 77;
		MainScript.lives = 0;
		// Waits for the save point, and the next frame sends the score.
		Jogo.Until(() => MainScript.Timetosavelevel);
		Jogo.Run("frames 1");
		Assert.Contains("OpenFeint score 77 to " + OpenFeintController.InsaneModeLeaderBoardID, Jogo.Printed);
		Jogo.Run("press GameplayWallHUD OpenFeintLeaderBoard");
		Assert.Contains("OpenFeint leaderboard " + OpenFeintController.InsaneModeLeaderBoardID, Jogo.Printed);
	}

	[Fact]
	public void BearsAndPlushesSpawnJumpAndTrainRidersSlowTheWheel() {
		Jogo.Level("InfinityMode");
		Transform carona = GameObject.Find("Carona").transform;
		Transform ursos = GameObject.Find("Ursos").transform;
		// Carona holds the train's riders and Ursos holds the bears; this waits for at least two
		// riders and one plush.
		Jogo.Until(() => carona.GetChildCount() > 1 && Count(typeof(VidadePlush)) > 0);
		int riders = carona.GetChildCount();
		Jogo.Run("frames 1");
		// The wheel's speed is 1 over riders plus one: with 3 riders it is 0.25, compared to 4
		// decimal places.
		Assert.Equal(1f / (riders + 1), Jogo.Find<Rodatrain>().velocity, 4);
		// A bear of the cannon's that went through the jump trigger heads for the train too.
		Jogo.Until(() => Object.FindObjectsOfType(typeof(VidadeUrso)).Cast<VidadeUrso>()
			.Any(u => u.objective && u.transform.parent != ursos && u.transform.parent != carona));
	}

	[Fact]
	public void ASwipeKillsBearsAndAPlushHitCostsALifeAndBreaksTheCombo() {
		Jogo.Level("InfinityMode");
		// Swipes across a bear in view that is neither killed nor has objective set.
		Jogo.SwipeAcross(Jogo.InView<VidadeUrso>(u => !u.killedb && !u.objective));
		// Bears in a line die one a frame, each adding the combo so far to the score.
		int n = MainScript.deadbears;
		Assert.True(n >= 1);
		Assert.Equal(n, MainScript.maxcombo);
		// For example, 3 bears give 1 + 2 + 3 = 6 points and a best combo of 3.
		Assert.Equal(n * (n + 1) / 2, MainScript.score);
		// One crush sound is played for each dead bear.
		Assert.Equal(n, Played("Crush"));
		Vector3 plush = Jogo.InView<VidadePlush>(p => true);
		// A combo hit first gives the plush hit a combo to break; lives then fall from 3 to 2.
		MainScript.HitCombo();
		Jogo.SwipeAcross(plush);
		Assert.Equal(2, MainScript.lives);
		Assert.Equal(0, MainScript.combocounter);
	}

	static Touch Finger(Vector2 at) {
		// The touch is 60 pixels above the point and moved 120 pixels up this frame, so its stroke
		// runs from 60 below the point to 60 above it and crosses it.
		return new Touch { position = new Vector2(at.x, at.y + 60), deltaPosition = new Vector2(0, 120), phase = TouchPhase.Moved };
	}

	[Fact]
	public void TheSwordLevelAllowsMoreFingers() {
		Jogo.Level("InfinityMode");
		Vector3 p = Jogo.InView<VidadeUrso>(u => !u.killedb && !u.objective);
		// The first finger is away from the bear. No bear dies at sword level 0, and one does at
		// level 1, so the second finger counts only from level 1.
		Input.touches = new[] { Finger(new Vector2(900, 600)), Finger(p) };
		Host.Frame();
		Assert.Equal(0, MainScript.deadbears);
		MainScript.swordLevel = 1;
		Host.Frame();
		// Input.touches is static, so it is cleared before later frames or tests read it.
		Input.touches = new Touch[0];
		Assert.Equal(1, MainScript.deadbears);
	}

	[Fact]
	public void TrapsSpendTheirCountsKeepTheirCooldownsAndHitBears() {
		Jogo.Level("InfinityMode");
		MainScript.totalTeslas = MainScript.totalShurikens = MainScript.totalTwisters = 2;
		// The asserts show the second net press spends nothing, leaving one tesla used and one
		// left. The twister and arrow presses in this batch spend nothing yet either, since their
		// counts stay at 2.
		Jogo.Run("frames 260", "press TrapInstantiador NetsAction", "press TrapInstantiador NetsAction",
			"press TrapInstantiador TwisterAction", "press TrapInstantiador ArrowAction", "frames 1");
		Assert.Equal(1, MainScript.totalTeslas);
		Assert.Equal(1, MainScript.totalUsedTesla);
		Assert.Equal(2, MainScript.totalTwisters);
		Assert.Equal(2, MainScript.totalShurikens);
		Assert.Equal("1", Jogo.Label("Nets"));
		// By the time the sound named raio has played, a bear has died.
		Jogo.Until(() => Played("raio") > 0);
		Assert.True(MainScript.deadbears > 0);
		// Of these two arrow presses, only the first spends a shuriken.
		Jogo.Run("frames 15", "press TrapInstantiador ArrowAction", "press TrapInstantiador ArrowAction");
		Assert.Equal(1, MainScript.totalShurikens);
		// One arrow press puts 4 arrows in play, and all of them are removed later.
		Jogo.Until(() => Count(typeof(VidadeFlecha)) == 4);
		Jogo.Until(() => Count(typeof(VidadeFlecha)) == 0, 300);
		// After 250 more frames the twister press spends one.
		Jogo.Run("frames 250", "press TrapInstantiador TwisterAction");
		Assert.Equal(1, MainScript.totalTwisters);
		// The twister throws the cannon's bears up, faster than their own jump.
		Jogo.Until(() => Object.FindObjectsOfType(typeof(VidadeUrso)).Cast<VidadeUrso>().Any(u => !u.objective && u.rigidbody.velocity.y > 200));
	}

	[Fact]
	public void ABearThatGetsThroughCountsAsMissedAndAFallenPlushIsRemoved() {
		Jogo.Level("InfinityMode");
		// Lowest heights reached by any bear and any plush, updated on every frame the condition
		// is checked.
		float lowestBear = 0, lowestPlush = 0;
		// Plushes seen so far are kept here, so one that has since been destroyed still tests
		// false in the check below.
		System.Collections.Generic.HashSet<VidadePlush> plushes = new System.Collections.Generic.HashSet<VidadePlush>();
		// The bears' zone (top at -60) and the lower one for all (top at -100) take them before
		// they fall to the scripts' own limit of -150.
		Jogo.Until(() => {
			foreach (VidadeUrso u in Object.FindObjectsOfType(typeof(VidadeUrso))) lowestBear = System.Math.Min(lowestBear, u.transform.position.y);
			foreach (VidadePlush p in Object.FindObjectsOfType(typeof(VidadePlush))) lowestPlush = System.Math.Min(lowestPlush, p.transform.position.y);
			plushes.UnionWith(Object.FindObjectsOfType(typeof(VidadePlush)).Cast<VidadePlush>());
			return MainScript.missedbears > 0 && plushes.Any(p => !p);
		});
		// Each limit lies above the -150 the scripts use themselves, so these asserts show the
		// zones took the bears and plushes first.
		Assert.True(lowestBear > -100);
		Assert.True(lowestPlush > -150);
		// Nothing was swiped, so no bear died and all 3 lives remain.
		Assert.Equal(0, MainScript.deadbears);
		Assert.Equal(3, MainScript.lives);
	}

	[Fact]
	public void HudPausesOnBackAndCountsUpTheEndTotals() {
		Jogo.Level("TimeMode");
		Jogo.Run("frames 1", "key Escape", "frames 1");
		Assert.Equal("PAUSE", Jogo.Panel);
		float left = MainScript.timegame;
		Jogo.Run("frames 10");
		// The clock does not move while the game is paused.
		Assert.Equal(left, MainScript.timegame);
		Jogo.Run("key Escape", "frames 1");
		Assert.Equal("HUD", Jogo.Panel);
		// Resuming restores TimeMode's normal speed of 2.
		Assert.Equal(2, Time.timeScale);
		MainScript.score = 400;
		MainScript.maxcombo = 2;
		MainScript.missedbears = 0;
		// With one second left the level ends soon, and the end screen then counts its total up
		// while the coin sound plays.
		MainScript.timegame = 1;
		Jogo.Run("frames 20");
		int shown = int.Parse(Jogo.Label("Total"));
		// After 20 frames the count is partway, between 1 and 799.
		Assert.InRange(shown, 1, 799);
		Assert.True(Played("MoedaSound") > 0);
		// Holding the mouse for one frame jumps the count straight to its final value, 800 for
		// these values.
		Input.mouseHeld = true;
		Jogo.Run("frames 1");
		Input.mouseHeld = false;
		Assert.Equal("800", Jogo.Label("Total"));
		Assert.Equal("400", Jogo.Label("TotalScore"));
		// Coins are 10 per combo point in TimeMode times the combo of 2, as in the coins test.
		Assert.Equal(20, MainScript.totalCoins);
		Jogo.Run("frames 1");
		// The best score is saved one frame after the count finishes.
		Assert.Equal(800, PlayerPrefs.GetInt("bestScoreTimeMode"));
	}

	[Fact]
	public void ComboPrizesClimbTheLadderWithSlowMotion() {
		Jogo.Level("TimeMode");
		Jogo.Run("frames 1");
		for (int i = 0; i < 5; i++) {
			MainScript.HitCombo();
			Jogo.Run("frames 1");
		}
		Assert.Equal("X 5", Jogo.Label("Combo"));
		// Five hits have reached only the first prize of the ladder.
		Assert.Equal("premio", GameObject.Find("Premio0").GetComponent<Animation>().playing);
		Assert.Null(GameObject.Find("Premio1").GetComponent<Animation>().playing);
		// Slow motion drops the time scale to 1, from TimeMode's normal 2.
		Assert.Equal(1, Time.timeScale);
		Jogo.Run("frames 60");
		// After 60 frames without hits the combo lapses and normal speed returns.
		Assert.Equal(0, MainScript.combocounter);
		Assert.Equal(2, Time.timeScale);
		for (int i = 0; i < 10; i++) MainScript.HitCombo();
		Jogo.Run("frames 2");
		Assert.Equal(3, Played("ComboSound"));
		// After ten more hits the combo sound has played 3 times in all, and its pitch has risen
		// to 1.1.
		Assert.Equal(1.1f, GameObject.Find("ComboSound").GetComponent<AudioSource>().pitch, 3);
	}

	[Fact]
	public void RestartRetryAndMenuLeaveTheLevel() {
		Jogo.Level("TimeMode");
		Jogo.Run("frames 1");
		string scene = Application.loadedLevelName;
		MainScript.lives = 4;
		// Restart reloads the same scene and keeps the 4 lives; Retry then resets them to 3.
		Jogo.Run("press GameplayWallHUD Restart", "frames 2");
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(4, MainScript.lives);
		Jogo.Run("press GameplayWallHUD Retry", "frames 2");
		Assert.Equal(3, MainScript.lives);
		// Menu leaves for the menu scene, which shows the MENU panel.
		Jogo.Run("press GameplayWallHUD Menu", "frames 3");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("MENU", Jogo.Panel);
	}

	[Fact]
	public void SceneryMovesAndTheMusicLoopsStartInTurn() {
		Jogo.Level("InfinityMode");
		Jogo.Run("frames 200");
		// After 200 frames the clouds, windmill, sky, water, flag and guard have all moved or
		// started.
		Assert.True(GameObject.Find("Nuvens").transform.position.x > 0);
		Assert.NotEqual(Quaternion.identity.w, GameObject.Find("Moinho").transform.rotation.w);
		Assert.True(GameObject.Find("Ceu").GetComponent<Renderer>().material.mainTextureOffset.x > 0);
		Assert.True(GameObject.Find("Agua").GetComponent<Renderer>().material.mainTextureOffset.y > 0);
		Assert.Equal(0.1f, GameObject.Find("Bandeira").GetComponent<Animation>()["tremular"].speed);
		Assert.NotNull(GameObject.Find("Guarda").GetComponent<Animation>().playing);
		// The music loops start one after another: only the first has played by frame 200, and the
		// second starts by frame 300.
		Assert.Equal(1, Played("Loop0"));
		Assert.Equal(0, Played("Loop1"));
		Jogo.Run("frames 100");
		Assert.Equal(1, Played("Loop1"));
	}
}
