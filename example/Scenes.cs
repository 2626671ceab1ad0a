// The host's part, since Unity is not here: builds each scene's objects as the scene would hold
// them, and carries out what a user does on the phone.
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Load points Host.build_scene at Build, so every later level change also rebuilds its scene's
/// objects here, whether it comes from Load or from Application.LoadLevel inside a handler.
/// </summary>
public static class Scenes {
	public static void Load(string level){
		Host.build_scene = Build;
		// LoadLevel only records the level; the first Frame of Settle kills the root objects that
		// aren't kept and then calls Build.
		Application.LoadLevel(level);
		Settle();
	}
	// Two frames: a scene that a frame loads has started by the end of the next.
	static void Settle(){
		Host.Frame();
		Host.Frame();
	}
	/// <summary>
	/// Every level, including one that no case names, first gets JLocals and JToast. These are root
	/// objects that aren't kept, so each load makes them again.
	/// </summary>
	static void Build(string level){
		Add<JLocals>("0_JLocals");
		JToast toast = Add<JToast>("JToast");
		toast.label = Add<UILabel>("toast", toast.gameObject);
		toast.label.gameObject.SetActive(false);
		switch(level){
		case "1_Main":
			sceneManager_main main = Add<sceneManager_main>("sceneManager_main");
			// The prefab is hidden and taken out of Host.objects. So GameObject.Find, Show and
			// Frame never see it, and a scene change never kills it. User_dreams is added after
			// hiding, so its Awake doesn't run on the prefab; it runs on the active copy that
			// Object.Instantiate makes.
			main.user_prefab = Obj("user_prefab");
			main.user_prefab.SetActive(false);
			Host.objects.Remove(main.user_prefab);
			main.user_prefab.AddComponent<User_dreams>();
			Buttons(main.gameObject, null, "onClick_go_add", "onClick_go_slideShow", "onClick_exit");
			break;
		case "2_Add":
			sceneManager_Add add = Add<sceneManager_Add>("sceneManager_Add");
			add.gameObject.AddComponent<DetailFunc_Add>();
			Load_album album = add.gameObject.AddComponent<Load_album>();
			Rotation_img rotation = add.gameObject.AddComponent<Rotation_img>();
			add.input_msg = Add<UIInput>("input_msg");
			// One UITexture is shared by the manager, Rotation_img and, further down,
			// Get_Picture_android, so all three work on the same widget.
			add.texture_img = rotation.face_tex = Add<UITexture>("texture_img");
			add.texture_img.transform.localScale = new Vector3(720, 469, 1);
			add.screenObj = Add<Renderer>("screenObj").gameObject;
			add.capture_camera = Add<Camera>("capture_camera");
			add.popup_buy = Add<PopupBase>("popup_buy").gameObject;
			add.popup_buy.SetActive(false);
			Get_Picture_android get_pic = Add<Get_Picture_android>("GetPic_manager");
			get_pic.target_texture = add.texture_img;
			album.get_pic_manager = get_pic.gameObject;
			Add<J_capture>("J_capture");
			add.camera_uis = Obj("camera_uis");
			// These buttons sit under camera_uis, which is hidden at the end of this case.
			// GameObject.Find needs an active hierarchy, so Tap can't reach them while camera_uis
			// stays hidden.
			Buttons(add.gameObject, add.camera_uis, "onClick_Shutter", "onClick_close_camera");
			// Change_cam goes to the JCam object, not to the manager.
			Buttons(Add<JCam>("JCam").gameObject, add.camera_uis, "Change_cam");
			add.camera_uis.SetActive(false);
			Buttons(add.gameObject, null, "onClick_Camera", "load_album", "Rotation", "onClick_ok", "onClick_cancel");
			break;
		case "3_SlideShow":
			sceneManager_slideShow show = Add<sceneManager_slideShow>("sceneManager_slideShow");
			show.gameObject.AddComponent<detailFunc_slideShow>();
			show.texture_img = Add<UITexture>("texture_img");
			show.label_msg = Add<UILabel>("label_msg");
			show.shutter = Add<BoxCollider>("shutter").gameObject;
			show.downBar_obj = Obj("downBar_obj");
			show.edit_obj = Obj("edit_obj");
			// edit_obj stays active. popup_del is hidden after its delete_now button is built, so
			// delete_now can't be tapped while the popup is hidden.
			Buttons(show.gameObject, show.edit_obj, "onClick_delete", "modify_now");
			show.popup_del = Add<PopupBase>("popup_del").gameObject;
			Buttons(show.gameObject, show.popup_del, "delete_now");
			show.popup_del.SetActive(false);
			// btn_play gets a child sprite named Background set to stop, whose name Show prints.
			show.btn_play = Button("btn_play", show.gameObject, "OnClick_slideshow_pause", null);
			Add<UISprite>("Background", show.btn_play).spriteName = "stop";
			Buttons(show.gameObject, null, "OnClick_back");
			break;
		case "0_Title":
			Buttons(Add<sceneManager_title>("sceneManager_title").gameObject, null, "Onclick_1player");
			slider_manager slider = Add<slider_manager>("slider_manager");
			slider.photos = new GameObject[3];
			for(int i=0; i< 3; i++){
				UITexture photo = Add<UITexture>("photo" + i, slider.gameObject);
				photo.mainTexture = new Texture2D(2, 2);
				// The photos lie 800 apart going left: photo0 at x 800, photo1 at 0 and photo2 at
				// -800.
				photo.transform.localPosition = new Vector3(800 - 800 * i, 0, 0);
				slider.photos[i] = photo.gameObject;
			}
			break;
		case "2_SelectStage":
		case "3_SelectBall":
			SlideManager slide = Add<SlideManager>("SlideManager");
			slide.width_Interval = 300;
			slide.Grid = Add<UIGrid>("Grid", slide.gameObject).gameObject;
			slide.Grid.GetComponent<UIGrid>().cellWidth = 300;
			// Only one ItemDisplay, named Item, is built under the grid.
			ItemDisplay display = Add<ItemDisplay>("Item", slide.Grid);
			display.thumb_tex = Add<UITexture>("thumb", display.gameObject);
			display.name_label = Add<UILabel>("name", display.gameObject);
			Buttons(slide.gameObject, null, "Onclick_left", "Onclick_right");
			Item[] items = new Item[3];
			for(int i=0; i< 3; i++){
				// Substring(8) drops the 8 characters of 2_Select or 3_Select, so the items are
				// named Stage 1 to Stage 3, or Ball 1 to Ball 3.
				items[i] = new Item { thumb = new Texture2D(2, 2), name = level.Substring(8) + " " + (i + 1) };
			}
			if(level == "2_SelectStage"){
				sceneManager_selectStage stage = Add<sceneManager_selectStage>("sceneManager_selectStage");
				stage.items = items;
				stage.slideManager = slide;
				Buttons(stage.gameObject, null, "OnClick_Next");
			}else{
				// The ball scene gets no OnClick_Next button.
				sceneManager_selectBall ball = Add<sceneManager_selectBall>("sceneManager_selectBall");
				ball.items_ball = items;
				ball.slideManager = slide;
			}
			break;
		}
	}
	/// <summary>
	/// The GameObject constructor adds the object to Host.objects, so every object built here is
	/// listed in creation order.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null){
		GameObject obj = new GameObject(name);
		if(parent != null) obj.transform.parent = parent.transform;
		return obj;
	}
	/// <summary>
	/// On an active object, AddComponent runs Awake at once, before the caller sets any fields.
	/// Awake therefore sees none of what Build assigns afterwards, while Start, run by the next
	/// Frame, sees all of it.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null) where T : Component, new() {
		return Obj(name, parent).AddComponent<T>();
	}
	static GameObject Button(string name, GameObject target, string functionName, GameObject parent){
		UIButtonMessage button = Add<UIButtonMessage>(name, parent);
		button.target = target;
		button.functionName = functionName;
		return button.gameObject;
	}
	// Buttons named after the handler they call.
	static void Buttons(GameObject target, GameObject parent, params string[] names){
		foreach(string name in names) Button(name, target, name, parent);
	}
	//===============================
	// Taps the active button, as NGUI does on a touch.
	public static bool Tap(string name){
		GameObject button = GameObject.Find(name);
		if(button == null || button.GetComponent<UIButtonMessage>() == null) return false;
		button.SendMessage("OnClick");
		Settle();
		return true;
	}
	/// <summary>
	/// The text goes to the first active UIInput in creation order, and no frame runs afterwards.
	/// The scene must have an active UIInput.
	/// </summary>
	public static void Type(string text){
		Host.objects.Find(o => o.activeInHierarchy && o.GetComponent<UIInput>() != null).GetComponent<UIInput>().value = text;
	}
	// The gallery hands over a picture, as the album plug-in does.
	public static void Gallery(string file){
		// File.Copy needs the directory to exist. Passing true lets a later picture replace the
		// earlier one.
		Directory.CreateDirectory("/mnt/sdcard");
		File.Copy(file, "/mnt/sdcard/temp.a", true);
	}
	public static void Show(){
		// Only objects active in their hierarchy are printed, in creation order, each with
		// whatever label, input, sprite, texture or camera values it has.
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach(GameObject o in Host.objects){
			if(!o.activeInHierarchy) continue;
			string line = "  " + o.name + " " + o.transform.localPosition;
			if(o.GetComponent<UILabel>() != null) line += " label \"" + o.GetComponent<UILabel>().text + "\"";
			if(o.GetComponent<UIInput>() != null) line += " input \"" + o.GetComponent<UIInput>().value + "\"";
			if(o.GetComponent<UISprite>() != null) line += " sprite " + o.GetComponent<UISprite>().spriteName;
			Texture tex = o.GetComponent<UITexture>() == null ? null : o.GetComponent<UITexture>().mainTexture;
			if(tex != null) line += " texture " + tex.width + "x" + tex.height + " scale " + o.transform.localScale + " turned " + o.transform.rotation.eulerAngles.z;
			WebCamTexture cam = o.GetComponent<Renderer>() == null ? null : o.GetComponent<Renderer>().material.mainTexture as WebCamTexture;
			if(cam != null) line += " camera " + cam.deviceName + (cam.isPlaying ? " on" : " off");
			Console.WriteLine(line);
		}
		// Reading instance creates the notification manager if none exists yet, so with nothing
		// scheduled this prints 0 reminders.
		var reminders = SA_Singleton<AndroidNotificationManager>.instance.scheduled;
		Console.WriteLine("reminders " + reminders.Count + (reminders.Count > 0 ? ", first due " + reminders[0].due : ""));
	}
}
