/*
 * Starts an album pick on Android: it clears any leftover temp file, starts Get_Picture_android's
 * polling coroutine on this component, then calls a static Java method to open the gallery.
 */
using UnityEngine;
using System.IO;
//=================================================
public class Load_album : MonoBehaviour {
	//==============================
	public GameObject get_pic_manager;
	//==============================
	void load_album(){
		try{
			get_img_Android();
		}catch(System.Exception){
		}
	}//
 	//-------------------------
	void get_img_Android(){
		//찌꺼기 파일이 있으면 삭제.
		if(File.Exists("/mnt/sdcard/temp.a")){
			// Deleting first keeps the poller from loading a file left over from an earlier pick.
			File.Delete("/mnt/sdcard/temp.a");
		}
		get_pic_manager.GetComponent<Get_Picture_android>().start_find_img = true;
		StartCoroutine(get_pic_manager.GetComponent<Get_Picture_android>().Get_img());
		//앨범 진입.
		AndroidJavaClass detectClass= new AndroidJavaClass("com.torrotia.load_img_project.Load_Img");
		detectClass.CallStatic("Load_img");
	}//
}//end
