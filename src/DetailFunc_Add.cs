/*
 * Helpers for sceneManager_Add on the same GameObject: one captures a camera's view as a texture,
 * the other shows the purchase popup when the free goal limit is reached.
 */
using UnityEngine;

public class DetailFunc_Add : MonoBehaviour {
	sceneManager_Add sceneManager;
	void Start () {
		sceneManager= GetComponent<sceneManager_Add>();
	}//
	//==================================================================
	// 캡쳐하기.
	public Texture2D Capture_img(Camera target_camera){
		return J_capture.instace.Captrue_screen(target_camera, 0.56f, 0.925f);
	}
	//==================================================================
	// 구매하기.
	public void prepare_inapp(){
		sceneManager.popup_buy.GetComponent<PopupBase>().Show_popup();
	}
}
