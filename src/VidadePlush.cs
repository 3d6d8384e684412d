/*
 * Moves a plush toward its objective. Start launches it up and back, and Update turns and thrusts
 * it forward until it is within 7 units, where it becomes kinematic and rides carona. Within 60
 * units it gets one extra upward push. killed costs a life, spawns Explo and destroys it, while
 * setDestroy removes it with no penalty. Without an objective it only moves under physics.
 */
using UnityEngine;

public class VidadePlush : MonoBehaviour {
	public Vector3 centrodemassa;
	public GameObject objective;
	public bool killedb = false;
	public Transform carona;
	public GameObject Explo;

	Transform parente;
	private bool onetime =true;
	// Use this for initialization
	void Start () {

		
		rigidbody.AddForce (new Vector3 (0, 1200, -300));
		
		rigidbody.centerOfMass = centrodemassa;
		
		parente = transform.parent;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Falling below y -150 removes it without costing a life.
		if (transform.position.y < -150) {
			print ("morri");
			setDestroy ();
		}

		if (objective) {
						if (killedb) {
							rigidbody.isKinematic = false;
								transform.parent = parente;
				
						} else {

							transform.LookAt (objective.transform);
							rigidbody.AddRelativeForce (Vector3.forward * 450);

				
			
			
						}

						if (Vector3.Distance (transform.position, objective.transform.position) < 60 && onetime)
						{
							onetime =false;
							rigidbody.AddForce (new Vector3 (0, 10000, 0 ));
						}

						if (Vector3.Distance (transform.position, objective.transform.position) < 7 && !killedb) {
				
							rigidbody.isKinematic = true;
							transform.parent = carona;
				
						}
				}
	}
	public void killed (){

	// killedb keeps a second call in the same frame from costing another life before Destroy takes
	// effect at frame end.
	if(!killedb){
			killedb = true;
				MainScript.lives--;
				MainScript.lostbplush++;
				Instantiate(Explo, transform.position, transform.rotation);
				Destroy (this.gameObject);	

			if(MainScript.lives<1){
				Time.timeScale=0.5f;


			}	
		}
	}

	public void setObjective(GameObject obj){
		objective = obj;
	}
	public void setDestroy(){
		
		Destroy (this.gameObject);
	
	}
	public void setCarona(Transform car){
		carona = car;
	}

}
