/*
 * Main menu scene. On start it creates the 0_user object from a prefab if none exists and only
 * then reschedules the reminders. Buttons set ADD mode and open the add scene, open the slide show
 * when data exists or else show a localized toast, or quit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class sceneManager_main : MonoBehaviour {
	public GameObject user_prefab;
	//==================================
	// Use this for initialization
	IEnumerator Start () {
		GameObject user_obj= GameObject.Find("0_user");
		// An existing 0_user object is reused, so the prefab is instantiated and the notifications
		// are reset only when none is found.
		if(user_obj== null){
			//DB 만들기
			user_obj= Instantiate(user_prefab) as GameObject;
			user_obj.name= "0_user";
			set_notifications();
		}
		yield return null;
	}
	//=================================
	void onClick_go_add(){
		User_dreams user= GameObject.Find("0_user").GetComponent<User_dreams>();
		user.mode= sceneManager_Add.MODE.ADD;
		Resources.UnloadUnusedAssets();
		Application.LoadLevel("2_Add");
	}
	//=================================
	void onClick_go_slideShow(){
		User_dreams user= GameObject.Find("0_user").GetComponent<User_dreams>();
		if(user.is_there_data() == true){
			//이동하기.
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("3_SlideShow");
		}else{
			//팝업하기
			JLocals jlocals= GameObject.Find("0_JLocals").GetComponent<JLocals>();
			string msg= jlocals.get_str("Please add a new goal", true);
			JToast.instance.SetToast(msg, 0.85f, new Vector3(0,-200,0), false);
		}
	}
	//=================================
	// 게임 종료하기
	void onClick_exit(){
		Application.Quit();
	}
	//=================================
	// Alarm 걸기
	void set_notifications(){
		// 1) 다 지우기.
		SA_Singleton<AndroidNotificationManager>.instance.CancelAllLocalNotifications();
		// 2)재설정하기
		System.DateTime now= System.DateTime.Now;
		// Schedules one reminder a day at 9:00:10 local time for 100 days, starting today. Times
		// already past are skipped: at 10:00 today's slot has a negative delay, so 99 reminders
		// are set.
		for(int i=0; i< 100; i++){
			System.DateTime day_first= new System.DateTime(now.Year, now.Month, now.Day, 9, 0, 10);
			System.DateTime day_first_add= day_first.AddDays(i);
			int sec= (int)(day_first_add - now).TotalSeconds;
			if(sec > 0){
				SA_Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification("Vision Board", "It's time to review your goals", sec);
			}
		}
	}//
}//end
