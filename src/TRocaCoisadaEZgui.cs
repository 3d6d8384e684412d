/*
 * Also runs in the editor: setting Executaae makes every active UIBtnChangePanel and UIButton fire
 * on press, then clears the flag so the change runs once.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class TRocaCoisadaEZgui : MonoBehaviour
{
	
	public bool Executaae;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Executaae){
			Executaae=false;
		UIBtnChangePanel[] objs = FindObjectsOfType(typeof(UIBtnChangePanel)) as UIBtnChangePanel[];
			foreach (UIBtnChangePanel btn in objs)
				btn.whenToInvoke=POINTER_INFO.INPUT_EVENT.PRESS;
		
		UIButton[] buttons = FindObjectsOfType(typeof(UIButton)) as UIButton[];
			foreach (UIButton b in buttons)
				b.whenToInvoke=POINTER_INFO.INPUT_EVENT.PRESS;
		}
	}
}
