/*
 * Grows its parent from zero scale, kills bears entering its trigger, then shrinks away. expand
 * rises by deltaTime toward 2 during the first half of maxtempodevida, holds, then falls once
 * maxtempodevida passes. With the default 10, it is full size near 2 s, shrinks from 10 s and is
 * destroyed near 12 s.
 */
using UnityEngine;

public class VidadeRaio : MonoBehaviour {
	float tempodevida = 0;
	public float maxtempodevida =10;
	public AudioSource zap;

	float expand=0;
	// Use this for initialization
	void Start () {
		transform.parent.localScale =Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {

		tempodevida += Time.deltaTime;

		if(expand< 2 && tempodevida < maxtempodevida/2){
			expand +=Time.deltaTime;
		}

		if(tempodevida > maxtempodevida){
			expand -=Time.deltaTime;
		}


		if(tempodevida > maxtempodevida && expand<=0){

			Destroy(transform.parent.gameObject);
		}
		transform.parent.localScale =Vector3.one*expand;
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag.Equals("urso")){
			col.transform.gameObject.SendMessage("killed");
			// Only a bear without a rigidbody is scored. The body added here, with its random
			// shove, makes later hits skip.
			if(!col.gameObject.rigidbody){
				Rigidbody urso = col.gameObject.AddComponent<Rigidbody>();
				if(urso){
					
					urso.mass=5;
					urso.AddForce(new Vector3(Random.Range(-1f,1f),Random.Range(-1f,1f),Random.Range(-1f,1f))*10000);
					MainScript.HitCombo();
					zap.Play();

				}
			}


		}
	}
}
