/*
 * Shows one item's thumbnail and name on its texture and label widgets.
 */
using UnityEngine;

public class ItemDisplay : MonoBehaviour {
	public UITexture thumb_tex;
	public UILabel name_label;
	public void Set_Item(Texture thumb, string name){
		thumb_tex.mainTexture = thumb;
		name_label.text = name;
	}
}
