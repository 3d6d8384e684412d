/*
 * Drives the in-game HUD and the end-of-level tally by polling static MainScript state in Update.
 * Escape toggles paused, and Update then sets Time.timeScale every frame, to 0 or to the scale
 * captured in Start. The combo slow-motion block at the end of Update can override that scale
 * afterwards. Crossing a combolimits threshold plays that prize animation and sound, slides the
 * Combopai panel in and starts slow motion. Once MainScript.endoflevel is set, it credits coins
 * once, counts the shown score up to the final score and sets MainScript.Timetosavelevel, which
 * Gerenciador reads to save. Restart, Retry and Menu restore the level time scale before loading a
 * scene.
 */
using UnityEngine;

public class GameplayWallHUD : MonoBehaviour {

	public SpriteText Kills;
	public SpriteText Timelogo;
	public SpriteText Timed;
	public SpriteText Lives;
	public SpriteText Nets;
	public SpriteText Arrows;
	public SpriteText Twisters;
	public SpriteText ComboCounter;
	public SpriteText Total;
	public GameObject Combopai;
	public GameObject[] comboprizes;
	public GameObject TremBonus;
	public GameObject FX;
	public AudioSource Combosound;
	public AudioSource MoedaSound;
	public int[] combolimits;
	public SpriteText totalscore;
	public SpriteText finalKills;
	public SpriteText bestcombo;
	public SpriteText missedbears;
	public SpriteText coinswon;
	public SpriteText totalcoins;
	/// <summary>
	/// The end-of-level branch runs every frame, so this flag limits the coin credit to
	/// MainScript.totalCoins to once per scene load.
	/// </summary>
	public bool processouMoedas= false;

	public bool slowmotion =false;
	public bool paused = false; 
	private float timeslow=0;

	private float movetime = 0;
	private Vector3 combopaiinicial ;
	/// <summary>
	/// Start always overwrites this with the Time.timeScale in effect when the HUD starts.
	/// </summary>
	private float levelTimeScale = 2;

	
	private int atualcombo = 0;

	private float CountFinaltime;
	
	public UIPanelManager panelManager;
	// Use this for initialization
	void Start () {
		levelTimeScale = Time.timeScale;
		MainScript.combocounter =0;
		combopaiinicial = Combopai.transform.position;
	}
	
	// Update is called once per frame
	void Update () {



		// Escape toggles pause, except on the end-of-level panel; the actual timeScale change happens
		// below every frame, so paused stays frozen even if other scripts set timeScale.
		if(Input.GetKeyDown(KeyCode.Escape) && !MainScript.endoflevel) { 

			if(!paused)
			{
				Pause();
				panelManager.BringIn("PAUSE");
			}
			else
			{
				Resume();
				panelManager.BringIn("HUD");
			}

			

		}

		if(paused){
			Time.timeScale =0;
		}else
		{
			Time.timeScale =levelTimeScale;
		}

		Kills.Text = MainScript.score.ToString();

		if(MainScript.GameMode==0)
		{
		Timed.Text  = TimeFMT.FmtTime(MainScript.timegame);
		}
		else
		{
			Timed.Text = string.Empty;
			Timelogo.Text = string.Empty;
		}
		if(MainScript.lives >-1){
			Lives.Text = MainScript.lives.ToString();
		}
		Twisters.Text = MainScript.totalTwisters.ToString();
		Nets.Text     = MainScript.totalTeslas.ToString();
		Arrows.Text   = MainScript.totalShurikens.ToString();
		if(MainScript.combocounter > 1){
			ComboCounter.Text = "X "+MainScript.combocounter.ToString();

			// movetime eases toward 1 while a combo shows and loses deltaTime below every frame.
			// The panel sits at its rest position during a combo and slides 100 units left once
			// the combo ends. Lerp clamps a negative movetime to 0.
			movetime= Mathf.Lerp(movetime,1,Time.deltaTime*20);

			// atualcombo indexes the next threshold. For example, with combolimits {5,10},
			// reaching combo 5 plays prize 0 at pitch 1.0 and advances to 1, and combo 10 plays
			// prize 1 at pitch 1.1. It returns to 0 when combocounter drops to 1 or below.
			if(atualcombo < combolimits.Length){
				if(MainScript.combocounter >= combolimits[atualcombo]){
					comboprizes[atualcombo].animation.Play();
					FX.animation.Play();
					Combosound.pitch=1+atualcombo*0.1f;
					Combosound.Play();

					slowmotion = true;
					if(atualcombo< comboprizes.Length){
						atualcombo++;

						
					}
				}			

			}
		}else{
			atualcombo = 0;
		}

		movetime -= Time.deltaTime;

		Combopai.transform.position = Vector3.Lerp(new Vector3(combopaiinicial.x-100,combopaiinicial.y,combopaiinicial.z),combopaiinicial,movetime);


		finalKills.Text = MainScript.deadbears.ToString();
		bestcombo.Text  = MainScript.maxcombo.ToString();
		missedbears.Text = MainScript.missedbears.ToString();

		if(MainScript.endoflevel)
		{
		print("passei");
		paused = true;


	

			totalscore.Text = MainScript.score.ToString();
			finalKills.Text = MainScript.deadbears.ToString();
		bestcombo.Text  = MainScript.maxcombo.ToString();
		missedbears.Text = MainScript.missedbears.ToString();



			// Score times best combo, divided by misses plus one, with integer truncation. For
			// example, score 200, maxcombo 4 and 3 missed gives 800/4 = 200.
			int finalScore = (MainScript.score * MainScript.maxcombo)/(MainScript.missedbears+1);


		// Unscaled time keeps the count-up moving while paused holds timeScale at 0.
		CountFinaltime+= Time.unscaledDeltaTime;

				// Modes 0 and 2 pay 10 coins per best-combo point and mode 1 pays 5. The label
				// refreshes every frame, but the credit is added once.
				if(MainScript.GameMode==0  || MainScript.GameMode==2){
					int moedasGanhas =MainScript.maxcombo*10;
					coinswon.Text = moedasGanhas.ToString();
					if(!processouMoedas)
					{
						MainScript.totalCoins+=MainScript.maxcombo*10;
						processouMoedas=true;
					}
				}else
				if(MainScript.GameMode==1){
					int moedasGanhas =MainScript.maxcombo*5;
					coinswon.Text = moedasGanhas.ToString();
					if(!processouMoedas)
					{
						MainScript.totalCoins+=MainScript.maxcombo*5;
						processouMoedas=true;
					}
				}

		totalcoins.Text = MainScript.totalCoins.ToString();

				// Counts the shown total up every 0.2 s of real time (the end panel pauses) by 1 plus
				// 1% of the current value; once it gets there, snaps to the final score and flags saving.
				if(MainScript.totalLevelScore< finalScore && CountFinaltime>0.2f)
				{
					MoedaSound.Play();
					CountFinaltime=0;
					MainScript.totalLevelScore+= 1+(MainScript.totalLevelScore/100);
				}else if(MainScript.totalLevelScore>= finalScore)
				{
					MainScript.totalLevelScore= finalScore;
					MainScript.Timetosavelevel = true;

				}

				// Holding the left mouse button skips the count-up and flags the save at once.
				if(Input.GetMouseButton(0))
				{
					MainScript.totalLevelScore=finalScore;
					MainScript.Timetosavelevel = true;
				}


				Total.Text = MainScript.totalLevelScore.ToString();




				
			}

			// After a combo prize, timeScale is 1 for one second, then set to 2; a pause holds it.
			if(slowmotion && !paused)
			{
				timeslow+= Time.deltaTime;

				if(timeslow>1){

				Time.timeScale=2;
				timeslow=0;
				slowmotion=false;
				}else{
					Time.timeScale=1;
				}
			}

				}

	public void Pause()
	{
		
		paused =true;

	}
	public void Resume()
	{
	
		paused =false;
	}
	public void Restart()
	{

		Time.timeScale =levelTimeScale;


		// Lives above 3 are carried into extraLifes, which Gerenciador.Start adds to the starting
		// 3 on reload.
		if(MainScript.lives>3){
		MainScript.extraLifes =MainScript.lives -3;
		}
	
		Application.LoadLevel(Application.loadedLevel);
	}

	public void Retry()
	{



		Time.timeScale =levelTimeScale;


		Application.LoadLevel(Application.loadedLevel);
	}




	public void Menu()
	{



		Time.timeScale =levelTimeScale;

		if(MainScript.lives>3){
			MainScript.extraLifes =MainScript.lives -3;
		}

		MainScript.LoadScene("Menu");
	}

	
	/// <summary>
	/// Chooses the leaderboard for the current mode. Any other mode value leaves the ID null when
	/// it is passed on.
	/// </summary>
	void OpenFeintLeaderBoard()
	{
		
		string leaderboardID = null;
		
		switch (MainScript.GameMode)
		{
			case 0:
				leaderboardID = OpenFeintController.TimeModeLeaderBoardID;
				break;
				
			case 1:
				leaderboardID = OpenFeintController.InfinityModeLeaderBoardID;
				break;
				
			case 2:
				leaderboardID = OpenFeintController.InsaneModeLeaderBoardID;
				break;
		}
		
		
		OpenFeintController.ViewLeaderBoard(leaderboardID);
	}

}
