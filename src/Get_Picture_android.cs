/*
 * Polls every 0.1 seconds for an image file at a fixed external-storage path, then loads, trims
 * and shows it. Load_album starts the poll, and sceneManager_Add reads and writes target_tex as
 * the image chosen for a goal.
 */
using UnityEngine;
using System.Collections;

public class Get_Picture_android : MonoBehaviour {

	public UITexture target_texture;
	public bool start_find_img = false; //조정
	public Texture2D target_tex= null; //return 값
	Img_Save_System iss= new Img_Save_System();
	//=======================================
	public IEnumerator Get_img(){
		while(true){
			yield return new WaitForSeconds(0.1f);
			if(start_find_img == true){
				//만약 이미지가 있으면.
				if(System.IO.File.Exists("/mnt/sdcard/temp.a") == true){
					try{
						target_tex = new Texture2D(1000, 1000);
						byte[] temp= iss.load_memory_to_img("temp.a", true);
						target_tex.LoadImage(temp); 

						start_find_img = false;
						
						//트림하기
						Texture_Trimer tt= new Texture_Trimer();
						target_tex= tt.Start_trim(target_tex);
						
						// The trimmed texture, not the raw file, is both shown and kept in
						// target_tex.
						target_texture.mainTexture = target_tex;
						
						break;
					}catch(System.Exception ew){
						print(ew);
					}
				}//if
			}//if
		}//while
	}//
	//------------------------------------------
	public void Rotation_obj(float rotation_z, GameObject obj){
		float rotation_x= obj.transform.rotation.eulerAngles.x;
		float rotation_y= obj.transform.rotation.eulerAngles.y;
		obj.transform.rotation= Quaternion.Euler(rotation_x, rotation_y, rotation_z);
	}
}//end
