using UnityEngine;

public class Everydie : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
		
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Anything tagged "urso" or "plush" entering this trigger is told to remove itself; the
	/// receiver decides whether that counts as a miss.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		
		if(col.gameObject.tag.Equals("urso")){		
			col.transform.gameObject.SendMessage("setDestroy");
		}

		if(col.gameObject.tag.Equals("plush")){		
			col.transform.gameObject.SendMessage("setDestroy");
		}
	}

}
