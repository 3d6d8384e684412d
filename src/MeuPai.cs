/*
 * Forwards setDestroy and killed from a child collider to whichever of the bear or plush life
 * scripts is assigned.
 */
using UnityEngine;

public class MeuPai : MonoBehaviour {
	public VidadeUrso Papai;
	public VidadePlush Papaip;

	public void setDestroy()
	{
		if(Papai){
			Papai.setDestroy();
		}

		if(Papaip){
			Papaip.setDestroy();
		}
	}

	public void killed(){

		if(Papai){
			Papai.killed();
		}
		if(Papaip){
			Papaip.killed();
		}

	}
}
