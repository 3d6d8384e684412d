/*
 * Scrolls the material's main texture on both axes at separate speeds, each offset wrapping to
 * zero once it reaches 100.
 */
using UnityEngine;

public class MoveTextureY : MonoBehaviour {
	
	public float speedY = 0.04f;
	public float speedX = 0.04f;
	private float timeMoveY;
	private float timeMoveX;
	private Material mat;
	
	void Start()
	{	
		mat = renderer.material;	
	}
	
	void Update () {		
		
		timeMoveY = timeMoveY + (Time.deltaTime * speedY);
		timeMoveX = timeMoveX + (Time.deltaTime * speedX);
		mat.mainTextureOffset = new Vector2(timeMoveX,timeMoveY);
		if (timeMoveY >= 100f)
			timeMoveY = 0f;
		if (timeMoveX >= 100f)
			timeMoveX = 0f;
		
	}
	
	/// <summary>
	/// Restores the starting offsets, which the next Update applies.
	/// </summary>
	public void Reset(){
		timeMoveY=-.43f;
		timeMoveX=0;
	}
}
