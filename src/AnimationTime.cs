/*
 * Sets the playback speed of one named animation clip at startup.
 */
using UnityEngine;

public class AnimationTime : MonoBehaviour
{
	public string name;
	public float speedy=0.1f;
	void Start(){
		animation[name].speed= speedy;
	}
}
