/*
 * Shows a message on a label at a given position, then hides it after the given seconds by a
 * coroutine; Awake publishes the latest instance.
 */
using UnityEngine;
using System.Collections;

public class JToast : MonoBehaviour {
	public static JToast instance;
	public UILabel label;
	void Awake(){
		instance = this;
	}
	//===============================
	public void SetToast(string msg, float seconds, Vector3 position, bool is_long){
		label.text = msg;
		label.transform.localPosition = position;
		label.gameObject.SetActive(true);
		StartCoroutine(hide_toast(seconds));
	}
	IEnumerator hide_toast(float seconds){
		yield return new WaitForSeconds(seconds);
		label.gameObject.SetActive(false);
	}
}
