/*
 * Shows a popup by activating its own game object.
 */
using UnityEngine;

public class PopupBase : MonoBehaviour {
	public void Show_popup(){
		gameObject.SetActive(true);
	}
}
