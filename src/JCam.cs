/*
 * Drives one WebCamTexture for the scene. Init picks a device by facing, starts it and remembers
 * the object whose material will show the feed, and Change_cam steps through the device list by
 * index. The other methods stop, pause or resume that same texture. Init must run before
 * Change_cam or Apply_WebCamTextureToMainTexture, because it creates the texture and sets the
 * device count and current index they read. The turn_on flag set by Init and cleared by
 * Turn_off_camera decides whether resume_camera plays again, and Awake publishes a static instance
 * for other scripts.
 */
using UnityEngine;
using System;

public class JCam : MonoBehaviour {

	[Serializable]
	public class SaveInfo
	{
		public string folder;
		public string fileName_prefix;
		public string fullUrl;
		public float screenShot_startY_ratio;
		public float screenShot_endY_ratio;
		public int jpg_quality;
		public GameObject prefab_waterMark;
	}

    public bool now_front_facing;
	public bool turn_on; 
	public bool is_using_bar;
	public GameObject currentTargetObj;
	public float screenShot_startY_ratio; 
	public float screenShot_endY_ratio; 
	WebCamTexture webCamTexture;
	public SaveInfo saveInfo;
	
	bool front_facing;
	int all_camera_num;
	int now_camera_num;
	
	public static JCam instance;
	
	void Awake()
	{
		instance = this;
	}
	void Start () {
	}
	
	public  void Init(bool front, GameObject targetObj){
		currentTargetObj = targetObj;

		string deviceName = string.Empty;
		WebCamDevice[] devices = WebCamTexture.devices;
		all_camera_num = devices.Length;
		// Each pass records the device it visits, so with no facing match the last device is kept.
		// A match sets i to 9999 to end the loop: for devices [back, front] with front true, index
		// 1 is chosen.
		for (int i = 0; i < devices.Length; i++)
		{
			deviceName = devices[i].name;
			now_camera_num = i;
			if(devices[i].isFrontFacing == front){
                now_front_facing = front;
				now_camera_num = i;
				deviceName = devices[i].name;
				i = 9999;
			}
			else{
			}
		}
		print(deviceName);
		Set_front(devices[now_camera_num]);
		
		webCamTexture = new WebCamTexture(deviceName);
		webCamTexture.Play();
		turn_on = true;
	}
	
	public void Apply_WebCamTextureToMainTexture()
	{
		currentTargetObj.renderer.material.mainTexture = webCamTexture;
	}
	public void Turn_on(){
		webCamTexture.Play();
	}
	public void Change_cam(){
		webCamTexture.Stop();
		now_camera_num++;
		// The index wraps after the last device, so with 2 cameras, index 1 goes back to 0.
		if(now_camera_num == all_camera_num){
			now_camera_num = 0;
		}
		WebCamDevice[] devices = WebCamTexture.devices;
		Set_front(devices[now_camera_num]);
		
		webCamTexture = new WebCamTexture(devices[now_camera_num].name);
		currentTargetObj.renderer.material.mainTexture = webCamTexture;
		webCamTexture.Play();
		//이미지가 거꾸로 돌아갔을때..
		int videoRotationAngle = webCamTexture.videoRotationAngle;
		print("juje: " + videoRotationAngle);
	}
	
	public void Turn_off_camera(){
		if(webCamTexture != null && webCamTexture.isPlaying)
			webCamTexture.Stop();
		turn_on = false;
	}
	public void Turn_off_camera_force(){
		if(webCamTexture != null)
			webCamTexture.Stop();
	}
	public void pause_camera(){
		if(webCamTexture != null && webCamTexture.isPlaying)
			webCamTexture.Pause();
	}
	public void resume_camera(){
		// Turn_off_camera clears turn_on and so blocks this resume, but Turn_off_camera_force
		// leaves the flag set.
		if(webCamTexture != null && turn_on)
			webCamTexture.Play();
	}

	public bool is_this_device_has_front_cam(){
		WebCamDevice[] devices = WebCamTexture.devices;
		all_camera_num = devices.Length;
		for (int i = 0; i < devices.Length; i++)
		{
			if(devices[i].isFrontFacing){
				return true;
			}
		}
		return false;
	}

	void  Set_front (WebCamDevice check_webcam)
	{
		if(check_webcam.isFrontFacing){
			now_front_facing =  true;
		}
		else{
			now_front_facing =  false;
		}
    }
}
