/*
 * Scrolls the material's main texture sideways at speed units per second, wrapping the offset back
 * to zero once it reaches 100.
 */
using UnityEngine;

public class MoveTextureX : MonoBehaviour {
	
	public float speed = 0.04f;
	private float timeMove;
	private Material mat;
	
	void Start()
	{	
		mat = renderer.material;	
	}
	
	void Update () {		
		
		timeMove = timeMove + (Time.deltaTime * speed);
		mat.mainTextureOffset = new Vector2(timeMove,0);
		if (timeMove >= 100f)
			timeMove = 0f;
	}
}
