using UnityEngine;

/// <summary>
/// Shows the shop page arrows: the left one is hidden on page 1, the right one on page 3, and both
/// appear on page 2.
/// </summary>
public class SetasDaLoja : MonoBehaviour {

	public GameObject Direita;
	public GameObject Esquerda;
	
	public UIPanelManager PanelManager;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Other indices, and no current panel mid-transition, leave the arrows as they were.
		if(!PanelManager.CurrentPanel) return;
		if(PanelManager.CurrentPanel.index == 1){
			Esquerda.SetActiveRecursively(false);
		}
		
		if(PanelManager.CurrentPanel.index == 3){
			Direita.SetActiveRecursively(false);
		}
		
		if(PanelManager.CurrentPanel.index == 2){
			Direita.SetActiveRecursively(true);
			Esquerda.SetActiveRecursively(true);
		}
	}
}
