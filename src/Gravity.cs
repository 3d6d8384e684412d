/*
 * Each physics step pulls every rigidbody within range toward this object and pushes it upward by
 * upforce. It skips colliders tagged plush and this object's own body. The list stops a body with
 * several colliders from getting the force twice. The pull grows with distance and with this
 * object's mass.
 */
using UnityEngine;
using System.Collections.Generic;
public class Gravity : MonoBehaviour {

	bool onetime =false;
	public float range = 100.0f;
	public float upforce = 1000.0f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		Collider[] col = Physics.OverlapSphere(transform.position, range);

		List<Rigidbody> rbs = new List<Rigidbody>();

		foreach (Collider c in col)
		{
			if(c.gameObject.tag.Equals("plush"))
			{
				continue;
			}

			Rigidbody rb = c.attachedRigidbody;

			if (rb != null && rb != transform.rigidbody)
			{
				if(rbs.Contains(rb))continue;
				rbs.Add(rb);

				Vector3 dir = transform.position - c.transform.position;
				rb.AddForce(dir * rigidbody.mass);
				rb.AddForce(Vector3.up * upforce);
			}
		}
	}
}
