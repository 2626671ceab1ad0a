/*
 * Runs the slideshow as a coroutine started by the scene manager. Each round finds the next slot
 * flagged in the user's is_data, starting from the last saved index, then shows that slot's
 * message and loads its image from persistentDataPath. It raises the shutter, holds for about 2.5
 * seconds, lowers the shutter and moves on. The is_pausing flag, set through pausing_slideShow and
 * resume_slideShow, holds the loop at each IENum_Pausing checkpoint. The delete and modify
 * handlers store the current index before reloading a scene.
 */
using UnityEngine;
using System.Collections;

public class detailFunc_slideShow : MonoBehaviour {
	
	User_dreams user;
	sceneManager_slideShow sceneManager;
	int target_index;
	bool is_pausing = false;
	bool is_first_time = true;

	public IEnumerator Start_slide(){
		user = GameObject.Find("0_user").GetComponent<User_dreams>();
		sceneManager = this.GetComponent<sceneManager_slideShow>();
		int db_num = get_db_num();
		// With no stored entries, control returns to the main scene.
		if(db_num == 0){
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("1_Main");
		}
		 
		while (true) {
			target_index = get_close_index(user.last_slide_index);
			sceneManager.label_msg.text = user.data_msg[target_index];
			if(is_first_time){
				is_first_time = false;
				yield return StartCoroutine(get_texture(target_index,user));
				Resources.UnloadUnusedAssets();
				
				yield return null;
				LeanTweenJ.Move_local_y(sceneManager.shutter, 1500, 0.5f, LeanTweenType.easeInOutSine);
			}
			else{
				yield return StartCoroutine(IENum_Pausing());
				yield return StartCoroutine(get_texture(target_index,user));
				yield return StartCoroutine(IENum_Pausing());
			}
			/// 슈렛터 올라가는부분
			sceneManager.shutter.GetComponent<BoxCollider>().enabled = false;
			LeanTweenJ.Move_local_y(sceneManager.shutter, 1500, 0.5f, LeanTweenType.easeInOutSine);
			// The next index is saved so the following round starts its search one slot later, and
			// get_close_index wraps the search past the end.
			user.save_last_slide_index(target_index+1);
			yield return StartCoroutine(IENum_Pausing());
			
			/// 3초유지하는부분
			for (int i=0; i<6 ;i++){
				yield return new WaitForSeconds (0.41f);
				yield return StartCoroutine(IENum_Pausing());
			}
			
			
			///슈렛터 내려가는부분
			resume_slideShow();
			sceneManager.shutter.GetComponent<BoxCollider>().enabled = true;
			LeanTweenJ.Move_local_y(sceneManager.shutter, 0, 0.5f, LeanTweenType.easeInOutSine);
			yield return new WaitForSeconds(0.5f);
			
			sceneManager.OnClick_slideshow_start(sceneManager.btn_play);
			yield return new WaitForSeconds(0.7f);
			///loop
			Resources.UnloadUnusedAssets();
			yield return null;
		}
	}
	IEnumerator IENum_Pausing (){
		// Waits at least one frame even when not paused, then polls every frame until is_pausing
		// is false and yields once more.
		while (true) {
			yield return null;
			if(!is_pausing){
				break;
			}
		}
		yield return null;
	}
	void onClick_delete(){
		pausing_slideShow();
		sceneManager = this.gameObject.GetComponent<sceneManager_slideShow>();
		sceneManager.popup_del.GetComponent<PopupBase>().Show_popup();
	}
	
	void delete_now(){
		user = GameObject.Find("0_user").GetComponent<User_dreams>();
		user.delete_db(target_index);
		// The same index is kept after deletion, so the reloaded scene resumes at the next flagged
		// slot at or after it.
		user.save_last_slide_index(target_index);
		Resources.UnloadUnusedAssets();
		Application.LoadLevel(Application.loadedLevelName);
		
	}
	void modify_now(){
		user = GameObject.Find("0_user").GetComponent<User_dreams>();
		user.mode = sceneManager_Add.MODE.MODIFY;
		user.save_last_slide_index(target_index);
		Resources.UnloadUnusedAssets();
		Application.LoadLevel("2_Add");
	}
	IEnumerator get_texture(int index ,User_dreams user){
		sceneManager = this.GetComponent<sceneManager_slideShow>();	
		string path = "file:///"+Application.persistentDataPath + "/" + user.file_name[index];
		
		WWW www = new WWW (path);
		yield return www;
		
		Texture2D outTex = www.texture;
		sceneManager.texture_img.mainTexture = outTex;
		
		www.Dispose ();
	
	}
	int get_close_index(int index){
		user = GameObject.Find("0_user").GetComponent<User_dreams>();	
		// Searches from index to the end and then wraps from 0 up to index, returning 0 if nothing
		// is flagged. With flags [T,F,T], index 1 returns 2 and index 3 returns 0.
		for (int i = index; i < user.is_data.Length; i++) {
			if(user.is_data[i] == true){
				return i;
			}
		}
		for (int i = 0; i < index; i++) {
			if(user.is_data[i] == true){
				return i ;
			}
		}
		return 0;
	}
	int get_db_num(){
		user = GameObject.Find("0_user").GetComponent<User_dreams>();	
		int count = 0;
		for (int i = 0; i < user.is_data.Length; i++) {
			if(user.is_data[i] == true){
				count++;
			}
		}
		return count;
	}
	public void pausing_slideShow(){
		is_pausing = true;
	}
	public void resume_slideShow(){
		is_pausing = false;
	}
}
