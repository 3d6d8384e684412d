/*
 * Tells any object tagged urso that enters this trigger to destroy itself through SendMessage.
 */
using UnityEngine;

public class Invasao : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		
		if(col.gameObject.tag.Equals("urso")){		
			col.transform.gameObject.SendMessage("setDestroy");
		}
	}
}
