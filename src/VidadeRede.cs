using UnityEngine;

public class VidadeRede : MonoBehaviour {
	float tempodevida =0;
	// Use this for initialization
	void Start () {
		// Plays the net deploy animation at 2% speed.
		animation["acionando"].speed = 0.02f;
		animation.Play("acionando");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
