/*
 * Moves by velocidade in local axes once per physics step.
 */
using UnityEngine;

public class Movimenta : MonoBehaviour {
	public Vector3 velocidade;
	Transform t;		//Cached Transform

	void Start () {
		t = transform;
	}
	
	void FixedUpdate () {
				
		t.Translate (velocidade);
	}
}
