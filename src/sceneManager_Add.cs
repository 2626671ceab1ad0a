/*
 * Drives the add or edit goal scene. On start it takes the mode from the persistent 0_user object
 * and, when modifying, fills in the stored message and image. Camera buttons switch between the
 * live camera and the still image, and the shutter captures a frame. The chosen image is shared
 * through target_tex on the GetPic_manager object. onClick_ok reads it to add or update the goal,
 * then leaves the scene.
 */
using UnityEngine;
using System.Collections;

public class sceneManager_Add : MonoBehaviour {
	public IMAGE_MODE image_mode;
	public MODE mode;
	public UIInput input_msg;
	public UITexture texture_img;
	public GameObject screenObj;
	public GameObject camera_uis;
	public Camera capture_camera;
	public GameObject popup_buy;
	User_dreams user;
	//===============================
	void Start () {
		user = GameObject.Find("0_user").GetComponent<User_dreams>();
		// mode is read once here; the main scene sets ADD before loading this scene.
		mode= user.mode;
		if(mode== MODE.MODIFY){
			StartCoroutine(load_modify());
		}
	}//
	//-------------------------------
	IEnumerator load_modify(){
		// Edits target the slide last shown, whose index is kept on the user object.
		int target_index= user.last_slide_index;
		input_msg.value = user.data_msg[target_index];
		yield return StartCoroutine(get_texture(target_index, user));
	}//
	//===============================
	void onClick_Camera(){
		JCam.instance.Init(false, screenObj);
		JCam.instance.Apply_WebCamTextureToMainTexture();
		JCam.instance.Turn_on();
		//버튼 켜기
		texture_img.gameObject.SetActive(false);
		camera_uis.SetActiveRecursively(true);
	}//
	//---------------------
	void onClick_close_camera(){
		JCam.instance.Turn_off_camera();
		//버튼 끄기
		texture_img.gameObject.SetActive(true);
		camera_uis.SetActiveRecursively(false);
	}//
	//---------------------
	IEnumerator onClick_Shutter(){
		//1) 카메라 끄기
		JCam.instance.Turn_off_camera();
		yield return null;
		//2)캡쳐하기
		texture_img.mainTexture = GetComponent<DetailFunc_Add>().Capture_img(capture_camera);
		// Storing the capture in target_tex makes it the image that onClick_ok will save.
		GameObject.Find("GetPic_manager").GetComponent<Get_Picture_android>().target_tex = GetComponent<DetailFunc_Add>().Capture_img(capture_camera);
		yield return null;
		//3) 버튼 끄기
		JCam.instance.Turn_off_camera();
		texture_img.gameObject.SetActive(true);
		camera_uis.SetActiveRecursively(false);
	}//
	//===============================
	void onClick_ok(){
		if(input_msg.value.Trim()==string.Empty){
			JLocals jlocals= GameObject.Find("0_JLocals").GetComponent<JLocals>();
			string msg= jlocals.get_str("Please type your goal.", true);
			JToast.instance.SetToast(msg, 0.85f, new Vector3(0,-200,0), false);
			return;
		}else{
			Texture2D tex= GameObject.Find("GetPic_manager").GetComponent<Get_Picture_android>().target_tex;
			if(mode == MODE.ADD){
				bool has_emptySpace= false;
				if(tex== null){
					JLocals jlocals= GameObject.Find("0_JLocals").GetComponent<JLocals>();
					string msg= jlocals.get_str("Please add an image.", true);
					JToast.instance.SetToast(msg, 1.0f, new Vector3(0,-200,0), false);
					return;
				}
				//혹시 과소비했는지를 검사하기.
				if(user.is_charged==true){
					has_emptySpace = true;
				}else if(user.get_last_availe_index() >= 4){
					has_emptySpace = false;
				}else{
					has_emptySpace = true;
				}
				//--
				if(has_emptySpace==true){
					//DB 넣기.
					user.Add_db(input_msg.value, tex);
				}else{
					GetComponent<DetailFunc_Add>().prepare_inapp();
					return;
				}
			}//end if
			//
			if(mode== MODE.MODIFY ){
				//정리하기
				user.modify_db(user.last_slide_index, input_msg.value, tex);
			}
			// Leaves the scene the same way as cancel, so ADD returns to the main scene and MODIFY
			// returns to the slide show.
			onClick_cancel();
		}//end if
	}//
	//---------------------------
	void onClick_cancel(){
		Resources.UnloadUnusedAssets();
		if(mode == MODE.ADD){
			Application.LoadLevel("1_Main");	
		}else{
			Application.LoadLevel("3_SlideShow");
		}
	}//
	//---------------------------
	IEnumerator get_texture(int index, User_dreams user){
		// An empty file name means the slide has no image, so the shown texture and target_tex
		// keep their current values.
		if(user.file_name[index] == string.Empty){
			yield break;
		}
		string path= "file:///"+ Application.persistentDataPath + "/" +user.file_name[index];
		print("torrotia, " + path);
		WWW www = new WWW (path);
		yield return www;
		Texture2D outTex= www.texture;
		texture_img.mainTexture = outTex;
		// Putting the stored image into target_tex means that saving an edit without choosing a
		// new image keeps the old one.
		GameObject.Find("GetPic_manager").GetComponent<Get_Picture_android>().target_tex= outTex;
		//자원 해제하기.
		www.Dispose();
	}//
	//===============================
	public enum IMAGE_MODE{NORMAL, CAMERA}
	public enum MODE{ADD, MODIFY}
}//end
