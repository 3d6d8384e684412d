using UnityEngine;

public class MusicMixer : MonoBehaviour {
	
	public float count = 0;
	public int index = 0;
	public AudioSource [] loops;
	public float [] times;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Starts loops[i] once count passes times[i], one per frame. times must be ascending and
		// no longer than loops.
		count += Time.deltaTime;
		if(index < times.Length && count > times[index]) {
			loops[index].Play();
			index++;
		}
	}
}
