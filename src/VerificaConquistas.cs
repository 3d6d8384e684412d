/*
 * Checks achievement conditions every frame against counters in ListaConquistas and sets each
 * achievement flag once its condition holds. Update skips any flag already set, and no flag is
 * cleared here.
 */
using UnityEngine;

public class VerificaConquistas : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (!ListaConquistas.Kill600){	
		Kill600Zombears();
		}
		if (!ListaConquistas.Kill1200){		
		Kill1200Zombears();
		}
		if (!ListaConquistas.Kill2500){		
		Kill2500Zombears();	
		}
		if (!ListaConquistas.Upgrade3){		
		UpgradeSwords();
		}
		if (!ListaConquistas.Traps3){		
		UseTraps();
		}
		if (!ListaConquistas.SaveTheTrain){		
		SaveTrain();
		}
		if (!ListaConquistas.PTTNight){		
		PassNight();
		}
		if (!ListaConquistas.GodMode50){		
		GodMode();
		}
		
	}
	
	void Kill600Zombears(){
		// The kill achievements share UrsosMortos, so 1300 kills sets Kill600 and Kill1200 in the
		// same frame but not Kill2500.
		if (ListaConquistas.UrsosMortos >= 600){
			ListaConquistas.Kill600 = true;
		}
	}
	
	void Kill1200Zombears(){
		if (ListaConquistas.UrsosMortos >= 1200){
			ListaConquistas.Kill1200 = true;
		}
	}
	
	void Kill2500Zombears(){
		if(ListaConquistas.UrsosMortos >= 2500){
			ListaConquistas.Kill2500 = true;
		}
	}
	
	void UpgradeSwords(){
		if(ListaConquistas.UpGradeSwords >= 3){
			ListaConquistas.Upgrade3 = true;
		}
	}
	
	void UseTraps(){
		// Requires Cyclonic and Net to be true and Plush to be false.
		if(ListaConquistas.Cyclonic == true && ListaConquistas.Net == true && ListaConquistas.Plush == false){
			ListaConquistas.Traps3 = true;
		}
	}
	
	void SaveTrain(){
		if(ListaConquistas.Train == true){
			ListaConquistas.SaveTheTrain = true;
		}
	}
	
	void PassNight(){
		if(ListaConquistas.Night == true){
			ListaConquistas.PTTNight = true;
		}
	}
	
	void GodMode(){
		if(ListaConquistas.Vidas >= 50){
			ListaConquistas.GodMode50 = true;
		}
	}
	
}
