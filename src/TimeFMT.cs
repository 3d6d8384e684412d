/*
 * Formats seconds as m:ss.ff; e.g. 75.456 rounds to 75.46 and prints 1:15.46.
 */
using UnityEngine;

public class TimeFMT : MonoBehaviour {
	
    public static string FmtTime(float t){
		
		t = Mathf.Round(t*100)/100;
		float seg = Mathf.Repeat(t, 60);
		int min= (int)(t/60);
		return "" + min+ ":" + ((seg<10) ? "0" : "") + seg.ToString("f2");
	}
}
