/*
 * Moves a bear the same way as the plush script. It is launched on Start, steered and thrust
 * toward objective, pushed up once within 60 units and attached kinematically to carona within 7.
 * killed stops its animation and counts one kill. After that, Update makes it non-kinematic and
 * returns it to its first parent so physics takes over. setDestroy counts a miss if it was never
 * killed, then destroys it.
 */
using UnityEngine;

public class VidadeUrso : MonoBehaviour {
	public Vector3 centrodemassa;
	public GameObject objective;
	public bool killedb = false;
	public Transform carona;

	 Transform parente;
	private bool onetime =true;
	private bool onetimecount =true;
	// Use this for initialization
	void Start () {

		
		rigidbody.AddForce (new Vector3 (0, 1200, -300));
		
		rigidbody.centerOfMass = centrodemassa;
		
		parente = transform.parent;
	}
	
	// Update is called once per frame
	void Update () {
		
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
		if (!killedb) {
						killedb = true;
						animation.Stop ();
			MainScript.deadbears++;
		}
	}

	public void setObjective(GameObject obj){
		objective = obj;
	}
	public void setDestroy(){

		// onetimecount keeps repeated setDestroy calls from counting more than one miss.
		if(!killedb && onetimecount){
			onetimecount=false;
			MainScript.missedbears++;
			

		}
		Destroy (this.gameObject);
		Destroy (this);
	}
	public void setCarona(Transform car){
		carona = car;
	}

}
