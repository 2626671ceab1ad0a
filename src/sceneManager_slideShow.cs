/*
 * Sets up the slideshow scene: it keeps the screen awake, starts the detailFunc_slideShow
 * coroutine, and switches one play button between start and pause. Pausing shows the edit
 * controls, hides the down bar and lets the screen sleep again, and starting reverses all of this.
 */
using UnityEngine;

public class sceneManager_slideShow : MonoBehaviour {
	
	
	public UITexture texture_img;
	public UILabel label_msg;
	public GameObject edit_obj, downBar_obj, shutter,popup_del,btn_play;
	detailFunc_slideShow detailFunc;
	System.DateTime last_click_time;
	
	void Start(){
		// NeverSleep stops the screen from dimming while the slideshow runs; SystemSetting gives it
		// back to the phone's setting.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		detailFunc = GetComponent<detailFunc_slideShow>();
		last_click_time = System.DateTime.Now.AddYears(-1);
		StartCoroutine(detailFunc.Start_slide());
		edit_obj.SetActiveRecursively(false);
				
	}
	public void OnClick_slideshow_start(GameObject btnObj){
		GetComponent<detailFunc_slideShow>().resume_slideShow();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Rewriting functionName makes the next click on the same button call the pause handler,
		// and the pause handler rewrites it back.
		btnObj.GetComponent<UIButtonMessage>().functionName = "OnClick_slideshow_pause";
		btnObj.transform.Find("Background").GetComponent<UISprite>().spriteName = "stop";
		edit_obj.SetActiveRecursively(false);
		downBar_obj.SetActiveRecursively(true);
	}
	void OnClick_slideshow_pause(GameObject btnObj){
		GetComponent<detailFunc_slideShow>().pausing_slideShow();
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
		btnObj.GetComponent<UIButtonMessage>().functionName = "OnClick_slideshow_start";
		btnObj.transform.Find("Background").GetComponent<UISprite>().spriteName = "play";
		edit_obj.SetActiveRecursively(true);
		downBar_obj.SetActiveRecursively(false);
	}
	void OnClick_back(){
		Resources.UnloadUnusedAssets();
		Application.LoadLevel("1_Main");
	}
	void OnDestroy(){
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
}
