/*
 * Each frame copies MainScript's item counts into the shop labels, so purchases appear without any
 * refresh call. The three extra-life labels all show the same count.
 */
using UnityEngine;

public class TotalItemsText : MonoBehaviour {
	

	public SpriteText shurikens;
	public SpriteText teslas;
	public SpriteText twisters;
	
	public SpriteText extraLifes1;
	public SpriteText extraLifes2;
	public SpriteText extraLifes3;

	
	// Update is called once per frame
	void Update () {
		
		shurikens.Text = MainScript.totalShurikens.ToString();
		teslas.Text = MainScript.totalTeslas.ToString();
		twisters.Text = MainScript.totalTwisters.ToString();
		
		extraLifes1.Text = MainScript.extraLifes.ToString();
		extraLifes2.Text = MainScript.extraLifes.ToString();
		extraLifes3.Text = MainScript.extraLifes.ToString();
		
	}
}
