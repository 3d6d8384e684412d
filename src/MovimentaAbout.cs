using UnityEngine;

/// <summary>
/// Scrolls the credits and jumps back to the start once past the top.
/// </summary>
public class MovimentaAbout : MonoBehaviour {
	
	public Vector3 velocidade;
	public Vector3 PontoInicial;
	
	Transform t;

	// Use this for initialization
	void Start () {
		t = transform;
		PontoInicial = transform.localPosition;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		t.Translate(velocidade);
		// Fixed local y limit where the scroll wraps. It depends on the layout of the credits.
		if (transform.localPosition.y >= 459.5548f){
			transform.localPosition = PontoInicial;
		}

	}
	
	void IniciarAbout(){
		transform.localPosition = PontoInicial;
	}
}
