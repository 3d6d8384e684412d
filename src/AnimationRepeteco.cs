/*
 * Every diferencatime seconds after the last play, starts a randomly picked clip from names on the
 * object's animation component.
 */
using UnityEngine;

public class AnimationRepeteco : MonoBehaviour
{
	
	public string[] names;
	public float time;
	public float diferencatime=5;
	// Update is called once per frame
	void Update () {
	if(Time.timeSinceLevelLoad>time+diferencatime)
		{
			int indice=Random.Range(0,names.Length);
		animation.Play(names[indice]);
	    time=Time.timeSinceLevelLoad;
		}
	}
}
