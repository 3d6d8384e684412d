/*
 * Turns mouse drags or touch swipes into slices: rays are cast at steps of 0.05 along the segment
 * from the pointer's previous to current screen position, and a ray reaching an object tagged
 * plush or urso sends it killed and, if it lacked a Rigidbody, adds one and ends the sweep. Urso
 * hits feed the combo kept in MainScript's static fields; plush hits break it.
 */
using System;
using UnityEngine;

public class raycast : MonoBehaviour
{
		
		public GameObject[] rastros;
		public Vector3 mouseoldposition;
		public float[] rastrot;
		public float precisao;
		public bool mouse;
		public AudioSource crush;
		public AudioSource vupt;
		// Use this for initialization
		void Start ()
		{
				// Mobile builds use touch; elsewhere the inspector value of mouse picks the path.
				if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
						mouse=false;
				}
		}
		
		// Update is called once per frame
		void Update ()
		{
				
				if (Time.timeScale == 0)
						return;
				// Once the combo timer is below zero, atingido is cleared, so the end of Update
				// resets combocounter.
				if (MainScript.countcombo < 0)
						MainScript.atingido = false;
				// The timer drains at half speed, e.g. a value of 1 runs out after 2 seconds.
				MainScript.countcombo -= Time.deltaTime / 2;
				if (mouse == true) {
						
						if (Input.GetMouseButton (0)) {
								rastrot [0] += Time.deltaTime;
								float dist=Vector3.Distance (Input.mousePosition, mouseoldposition);
								// Slicing needs more than 20 pixels of movement since last frame;
								// a slower move resets the hold timer in the else branch.
								if (dist>20 && rastrot[0]>.005) {
										for (float lerp =0; lerp<1; lerp+=.05f) {
												Ray ray = Camera.main.ScreenPointToRay (Vector3.Lerp (mouseoldposition, Input.mousePosition, lerp));
												RaycastHit hit;
												if (Physics.Raycast (ray, out hit, 5000)) {
														Debug.DrawLine (ray.origin, hit.point);
														rastros [0].transform.position=hit.point;
														if (hit.collider.gameObject.tag.Equals ("plush")) {
																hit.collider.transform.gameObject.SendMessage ("killed");
																// An object that already has a Rigidbody is still
																// sent killed but gets no push and doesn't end the
																// sweep.
																if (!hit.collider.gameObject.rigidbody) {
																		Rigidbody rb = hit.collider.gameObject.AddComponent<Rigidbody> ();
																		if (rb){
																				hit.collider.gameObject.rigidbody.AddForce (Vector3.up*1200);
																		}
																		rb.mass=5;
																		// A plush hit clears atingido, so combocounter drops
																		// to zero at the end of this Update.
																		MainScript.atingido = false;
																		break;
																}
														}
														if (hit.collider.gameObject.tag.Equals ("urso")) {
																hit.collider.transform.gameObject.SendMessage ("killed");
																if (!hit.collider.gameObject.rigidbody) {
																		Rigidbody rb = hit.collider.gameObject.AddComponent<Rigidbody> ();
																		if (rb){
																				hit.collider.gameObject.rigidbody.AddForce (Vector3.up*1200);
																		}
																		rb.mass=5;
																		MainScript.HitCombo ();
																	
																		// Pitch rises 1% per combo step, e.g. a combo of 10
																		// plays at 1.1.
																		crush.pitch = 1 + MainScript.combocounter * .01f;
																		crush.Play ();
																		break;
																}
														}
												}
										}
								} else {
										rastrot [0] = 0;
								}
						} else if (Input.GetMouseButtonUp (0)) {
								MainScript.screenSlices++;
						}

						
						
							
								// Updated every frame, pressed or not, so a new drag starts from
								// last frame's position.
								mouseoldposition =Input.mousePosition;
			
				} else {
						
						// Indices past swordLevel or 3 are skipped, e.g. swordLevel 1 lets two
						// touches slice; rastrot and rastros need an entry per allowed index.
						for (int i =0; i <= Input.touchCount-1; i++) {
								if (i > MainScript.swordLevel)
										break;
								if (i > 3)
										break;
								rastrot [i] += Time.deltaTime;
								Vector3 oldp=Input.touches [i].position - Input.touches [i].deltaPosition;
								
									if (Input.touches [i].phase == TouchPhase.Moved) {
									// Stays zero when no ray hits, so the trail then moves to the
									// world origin.
									Vector3 pp= Vector3.zero;
								for (float lerp =0; lerp<1; lerp+=.05f) {
												Ray ray = Camera.main.ScreenPointToRay (Vector3.Lerp (oldp, Input.touches [i].position, lerp));
												RaycastHit hit;
												if (Physics.Raycast (ray, out hit, 5000)) {
														Debug.DrawLine (ray.origin, hit.point);
														pp=hit.point;
														if (hit.collider.gameObject.tag.Equals ("plush")) {
																hit.collider.transform.gameObject.SendMessage ("killed");
																if (!hit.collider.gameObject.rigidbody) {
																		Rigidbody rb = hit.collider.gameObject.AddComponent<Rigidbody> ();
																		if (rb){
																				rb.mass=5;
																		}
																		MainScript.atingido = false;
																		crush.Play();
																		break;
																}
														}
														if (hit.collider.gameObject.tag.Equals ("urso")) {
																hit.collider.transform.gameObject.SendMessage ("killed");
																if (!hit.collider.gameObject.rigidbody) {
																		Rigidbody rb = hit.collider.gameObject.AddComponent<Rigidbody> ();
																		if (rb){
																				rb.mass=5;
																		}
																		MainScript.HitCombo ();
																		// In the touch path only urso get the upward push;
																		// plush just get a Rigidbody.
																		hit.collider.gameObject.rigidbody.AddForce (Vector3.up*1200);
																		crush.pitch = 1 + MainScript.combocounter * .01f;
																		crush.Play ();
																		break;
																}
														}
												}
										}
											rastros[i].transform.position=pp;																																   
								}	else if (Input.touches [i].phase == TouchPhase.Ended) {
										MainScript.screenSlices++;
								}
						}
				}
	
								
				if (MainScript.maxcombo < MainScript.combocounter)
						MainScript.maxcombo = MainScript.combocounter;
				if (!MainScript.atingido)
						MainScript.combocounter = 0;
		}
}
