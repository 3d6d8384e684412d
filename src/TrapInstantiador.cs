/*
 * Spends stocked traps from MainScript, instantiating the matching prefab and counting its use. A
 * twister or net needs 10 seconds since the last twister or net and resets all three timers, which
 * also blocks arrows for 0.4 s. An arrow needs 0.4 s since the last trap of any kind. Timers start
 * at 0, so no twister or net fires in a level's first 10 seconds.
 */
using UnityEngine;

public class TrapInstantiador : MonoBehaviour {
	public GameObject Twister ;
	public GameObject Arrow ;
	public GameObject Nets;
	float timetw =0;
	float timear =0;
	float timene =0;
	// Use this for initialization
	void Start () {
	}

	void TwisterAction(){
		if(MainScript.totalTwisters > 0 && timetw < Time.timeSinceLevelLoad-10){
		MainScript.totalTwisters--;
				MainScript.totalUsedTwister++;
				Instantiate (Twister);
		timetw = Time.timeSinceLevelLoad;
		timear = Time.timeSinceLevelLoad;
		timene = Time.timeSinceLevelLoad;
		}
	}
	void ArrowAction(){
		if(MainScript.totalShurikens > 0 && timear < Time.timeSinceLevelLoad-0.4f){
				MainScript.totalShurikens--;
				MainScript.totalUsedShuriken++;
				Instantiate (Arrow);

		timear = Time.timeSinceLevelLoad;
		}
	}
	void NetsAction(){
		if(MainScript.totalTeslas > 0 && timene < Time.timeSinceLevelLoad-10){
				MainScript.totalTeslas--;
				MainScript.totalUsedTesla++;
				Instantiate (Nets);
		timetw = Time.timeSinceLevelLoad;
		timear = Time.timeSinceLevelLoad;
		timene = Time.timeSinceLevelLoad;
		}
	}
}
