/*
 * Turns this object about its local up axis by velocity times deltaTime each frame. It also sways
 * the camera along x from its start, reaching one unit right after 10 seconds of game time and
 * returning by 20.
 */
using UnityEngine;

	public class Rodatrain : MonoBehaviour {
	public GameObject camera;
	public GameObject nuvens01;
	public float velocity =0.1f;
	private float positionx;
	private float nuvemx;
	// Use this for initialization
	void Start () {
		positionx = camera.transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
	  transform.RotateAroundLocal (Vector3.up, Time.deltaTime*velocity);
			camera.transform.position = new Vector3 (Mathf.PingPong (Time.time/10, 1.0f)+positionx, camera.transform.position.y, camera.transform.position.z);
	}
}
