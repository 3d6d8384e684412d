/*
 * Steers an arrow. Start targets a bear tagged urso above y 8 (the last one found), and Update
 * thrusts toward it while the arrow's z keeps growing, or else along world z. After 3 seconds it
 * destroys the arrow's parent.
 */
using UnityEngine;

public class VidadeFlecha : MonoBehaviour {
private float Tempodevida = 3f;
	GameObject alvo;
	float zcoord;
	public AudioSource cut;

	private bool once= true;
	// Use this for initialization
	void Start () {
		zcoord = transform.position.z;

		GameObject[] ursos = GameObject.FindGameObjectsWithTag("urso");
		foreach(GameObject urso in ursos){
			if(urso.transform.position.y > 8f){
				alvo = urso;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
 
		if(transform.position.z  < Camera.main.transform.position.z+10 && once){


			once =false;
		}

		// Once z decreases, the target is dropped for good, since alvo is only set in Start.
		if(transform.position.z  >= zcoord){
		zcoord = transform.position.z;


		}else{

		alvo = null;
		}

		if (alvo) {

			transform.LookAt(alvo.transform);
			rigidbody.AddRelativeForce (Vector3.forward*1000);
		} else {
			rigidbody.AddForce (Vector3.forward*1000);
		}

		Tempodevida -= Time.deltaTime;
		if (Tempodevida < 0) {
			Destroy (transform.parent.gameObject);
		}
	}

	void OnCollisionEnter (Collision col)
		
	{
		if (col.collider.gameObject.tag.Equals("urso")) {		
						col.collider.transform.gameObject.SendMessage("killed");

			// The rigidbody check scores a bear only on the first hit. That hit adds a body, so
			// later hits skip the two combo hits, the speed change and the sound.
			if(!col.collider.gameObject.rigidbody){

				Rigidbody urso =  col.collider.gameObject.AddComponent<Rigidbody>();
			
				if(urso){

					urso.mass=5;

				}	
				MainScript.HitCombo();
				MainScript.HitCombo();
				Time.timeScale=2;
				cut.Play();
			}
				}
	}
}
