/*
 * Sets the attached SpriteText to the localized string at index textID, only in play mode and not
 * while editing.
 */
using UnityEngine;

[ExecuteInEditMode]
public class InitLocalizedText : MonoBehaviour {
	public LocalizedStrings.OrdemTextos textID;
	public bool change;

	// Use this for initialization
	void Start () {
		if (!Application.isPlaying)
			return;
		SpriteText txt = GetComponent<SpriteText>();
		txt.Text = LocalizedStrings.str[(int)textID];
	}
}
