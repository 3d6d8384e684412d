using UnityEngine;

public class Rotaciona : MonoBehaviour {
	public Vector3 velocidade;
	Transform t;		//Cached Transform
	// Use this for initialization
	void Start () {
		t = transform;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Rotates a fixed number of degrees per physics step.
		t.Rotate(velocidade);
	}
}
