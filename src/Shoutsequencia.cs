/*
 * Spawns four copies of shourik as children of this object, at least 0.3 seconds apart, then
 * stops. quant counts the spawns left and Tempodevida resets after each spawn, so the first
 * appears about 0.3 s after start.
 */
using UnityEngine;

public class Shoutsequencia : MonoBehaviour {
	private float Tempodevida =0;
	public GameObject shourik;
	private int quant = 4;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Tempodevida += Time.deltaTime;
		if (Tempodevida > 0.3f && quant > 0)
		{
			quant--;
		   Tempodevida= 0;
			GameObject instantiatedProjectile = (GameObject)
				Instantiate(shourik,
				            transform.position ,
				            transform.rotation);
			instantiatedProjectile.transform.parent = transform;
		}
	
	}
}
