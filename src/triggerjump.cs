using UnityEngine;

public class triggerjump : MonoBehaviour {
	public GameObject[]  objective;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag.Equals("urso"))
		{
		int num=Random.Range(0,objective.Length);
		// Sends to the parent because the spawner's setObjective receiver sits on the parent of
		// the colliding part.
		col.transform.parent.gameObject.SendMessage("setObjective",objective[num]);
		}
	}
}
