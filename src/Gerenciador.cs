/*
 * Runs one level. Start resets the per-level statistics in MainScript and gives 3 lives plus any
 * carried extra lives. Update counts down mode 0's clock, sets mode 2's speed and raises the
 * canhaodeurso spawn chances over time. It also adds combo points to the score and ends the level
 * when time or lives run out. When the HUD sets MainScript.Timetosavelevel, it adds the level's
 * stats to lifetime totals and per-mode bests once, saves, and reports the mode's best score.
 */
using UnityEngine;

public class Gerenciador : MonoBehaviour {
	public float gametime=180;
	public UIPanelManager panel;
	public canhaodeurso canur;

	
	public float dificulttimer=0;
	
	private int deadold = 0;
	private int comboold = 0;

	/// <summary>
	/// Timetosavelevel stays true after it is set, so this keeps the save block to one run per
	/// level.
	/// </summary>
	private bool onetime=false;
	
	/// <summary>
	/// Delay after lives reach 0, in scaled seconds. At timeScale 0.5 the 1.5 seconds take 3 real
	/// seconds.
	/// </summary>
	private float timetoend = 1.5f;
	
	// Use this for initialization
	void Start () {
		
		Util.CriaSolicitacaoDeAnuncio();

		MainScript.timegame = gametime;
		MainScript.deadbears =0;
		MainScript.score =0;
		MainScript.lives = 3+MainScript.extraLifes;
		MainScript.extraLifes=0;
		MainScript.lostbplush=0;
		MainScript.missedbears =0;
		MainScript.screenSlices=0;
		MainScript.maxcombo=0;
		MainScript.combocounter =0;
		MainScript.progressivedificulty=0.33f;
		MainScript.endoflevel =false;
		MainScript.totalLevelScore=0;
		MainScript.Timetosavelevel = false;

	
	// Mode 2 doubles the difficulty rate from 0.33 and caps any carried-over time scale at 4.
	if(MainScript.GameMode == 2){
		MainScript.progressivedificulty= 0.5f;
		if(Time.timeScale > 4){
		Time.timeScale = 4;
		}	
	}
	
	}
	
	// Update is called once per frame
	void Update () {

		//selecionando a velocidade
		if(MainScript.GameMode==0)
		{
		if(Time.timeScale > 0)
		{
		// Dividing scaled deltaTime by timeScale gives real seconds, so the clock keeps wall-clock
		// pace at any game speed.
		MainScript.timegame-= Time.deltaTime /Time.timeScale ;
		}
			// Ends once less than 1 second remains and keeps lives above 3 as extra lives for the
			// next level.
			if(MainScript.timegame<1){
				Time.timeScale = 0;
				MainScript.endoflevel=true;

				panel.BringIn(2);
				if(MainScript.lives >3){
				MainScript.extraLifes =MainScript.lives -3;
				}
		
			}


		}
		if(MainScript.GameMode == 2){
			if(Time.timeScale < 4 && Time.timeScale > 0){
				// Speed follows the spawner's time chance with integer division. For example,
				// ChancedeTempo 100 gives 2 + 100/60 = 3. The > 0 check leaves a pause or level
				// end alone, and once speed reaches 4 it is no longer changed.
				Time.timeScale = 2 + (canur.ChancedeTempo/60);
			}		
		}

	
		//selecionando a dificuldade pelo tempo
		dificulttimer+=Time.deltaTime*MainScript.progressivedificulty;
		
		// aumento is 0 until dificulttimer passes 1, so spawn chances rise by 1 about every
		// 1/progressivedificulty seconds.
		int aumento= (int)dificulttimer;
 
		

		canur.ChancedeQuantidade+=aumento;
		canur.ChancedeTempo+=aumento;

		canur.ChancedeQuantidadeP+=aumento;
		canur.ChancedeTempoP+=aumento;
		
		if(dificulttimer>1){
			dificulttimer=0;		
		}
		
		// Each new kill or combo rise adds the current combo to score; for example, a kill at
		// combo 3 adds 3. Both snapshots update together, so one frame adds only once.
		if(deadold < MainScript.deadbears|| comboold < MainScript.combocounter )
		{
			comboold = MainScript.combocounter;
			deadold = MainScript.deadbears;
			MainScript.score += MainScript.combocounter;
		}



		if(MainScript.Timetosavelevel && !onetime){
			//salvar pontuação
			onetime =true;

			MainScript.totalDeadBears += MainScript.deadbears;
			MainScript.totalScore  += MainScript.totalLevelScore;
			MainScript.totalDeadPlushs +=MainScript.lostbplush;
			MainScript.totalMissedBears += MainScript.missedbears;
		    MainScript.totalCombos +=MainScript.maxcombo;
			MainScript.totalScreenSlices += MainScript.screenSlices;

			

			
			if(MainScript.GameMode==0){
				MainScript.totalTimeModePlays++;
				if(MainScript.totalLevelScore> MainScript.bestScoreTimeMode){
					MainScript.bestScoreTimeMode= MainScript.totalLevelScore;
				}

				if(MainScript.maxcombo> MainScript.bestComboTimeMode){
					MainScript.bestComboTimeMode= MainScript.maxcombo;
				}

			}else if(MainScript.GameMode==1){
				MainScript.totalInfinityModePlays++;

				if(MainScript.totalLevelScore> MainScript.bestScoreInfinityMode){
					MainScript.bestScoreInfinityMode= MainScript.totalLevelScore;
				}
				
				if(MainScript.maxcombo> MainScript.bestComboInfinityMode){
					MainScript.bestComboInfinityMode= MainScript.maxcombo;
				}
				
			}else if(MainScript.GameMode==2){
				MainScript.totalInsaneModePlays++;

				if(MainScript.totalLevelScore> MainScript.bestScoreInsaneMode){
					MainScript.bestScoreInsaneMode= MainScript.totalLevelScore;
				}
				
				if(MainScript.maxcombo> MainScript.bestComboInsaneMode){
					MainScript.bestComboInsaneMode= MainScript.maxcombo;
				}
			}
			
			
			MainScript.SaveData();
			SubmitScore();
		}
		
		
		// Half speed during the end delay. A timeScale of 0 is left untouched, so a pause is not
		// undone.
		if(MainScript.lives < 1){
			if(Time.timeScale > 0)
				Time.timeScale =0.5f;
			
			timetoend-= Time.deltaTime;			
			if(timetoend <0){
				panel.BringIn(2);
				MainScript.endoflevel=true;
				Time.timeScale =0;
			}
			
		}
		}
		
		private void SubmitScore()
	{
		// Reports the stored best score for the mode, not this level's score.
		int score = 0;
		string leaderboardID = null;
		
		switch (MainScript.GameMode)
		{
			case 0:
				
				leaderboardID = OpenFeintController.TimeModeLeaderBoardID;
				score = MainScript.bestScoreTimeMode;
				break;
				
			case 1:
				
				leaderboardID = OpenFeintController.InfinityModeLeaderBoardID;
				score = MainScript.bestScoreInfinityMode;
				break;
				
			case 2:
				
				leaderboardID = OpenFeintController.InsaneModeLeaderBoardID;
				score = MainScript.bestScoreInsaneMode;
				break;
		}
		
		
		
		OpenFeintController.ReportScore(score, leaderboardID);
	}
}
