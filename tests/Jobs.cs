// One short test a job, through the example's scenes, then the rules they rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each fact drives the app's scenes through Scenes and Host, starting from fresh storage. The
/// tests share process-wide state (environment variables, singletons, the loaded scene), so the
/// assembly attribute above turns off parallel runs.
/// </summary>
public class Jobs : IDisposable {
	/// <summary>
	/// Each test gets its own new temporary directory as persistent data and the plain C locale
	/// before Host.Reset, so saved goals, pictures and preferences never carry over between facts.
	/// </summary>
	public Jobs(){
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory().FullName);
		Environment.SetEnvironmentVariable("LANG", "C.UTF-8");
		Host.Reset();
	}
	/// <summary>
	/// Removes the data directory recursively, with every goal file and picture a test wrote.
	/// </summary>
	public void Dispose(){
		Directory.Delete(Application.persistentDataPath, true);
	}
	/// <summary>
	/// GameObject.Find yields null for an unknown name, so a missing object makes this throw
	/// instead of returning null.
	/// </summary>
	static T Find<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}
	/// <summary>
	/// Looked up on each read, so after a scene reload it returns whichever "0_user" object exists
	/// then.
	/// </summary>
	static User_dreams user { get { return Find<User_dreams>("0_user"); } }
	/// <summary>
	/// Null when no toast object is present, which lets tests check that a toast has gone.
	/// </summary>
	static string toast { get { return GameObject.Find("toast") == null ? null : Find<UILabel>("toast").text; } }
	/// <summary>
	/// Writes a blank PNG of the given size into the data directory and returns its path for the
	/// gallery pick.
	/// </summary>
	static string picture(int width, int height){
		string file = Path.Combine(Application.persistentDataPath, "picked.png");
		File.WriteAllBytes(file, new Texture2D(width, height).EncodeToPNG());
		return file;
	}
	// 1_Main, then 2_Add with a caption and a picture from the gallery.
	static void add_from_gallery(string caption){
		Scenes.Tap("onClick_go_add");
		Scenes.Tap("load_album");
		Scenes.Gallery(picture(1000, 500));
		Host.Run(0.3f);
		Scenes.Type(caption);
	}
	/// <summary>
	/// Stores goals straight through Add_db, skipping the 2_Add scene; the 8×4 texture lets later
	/// checks recognise these pictures by a width of 8.
	/// </summary>
	static void add_goals(params string[] captions){
		Scenes.Load("1_Main");
		foreach(string caption in captions) user.Add_db(caption, new Texture2D(8, 4));
	}

	[Fact]
	public void Start_makes_the_user_once_and_schedules_the_reminders(){
		// A stale notification goes in before start, so the exact count below fails if it is not
		// cleared.
		SA_Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification("old", "old", 5);
		Scenes.Load("1_Main");
		User_dreams first = user;
		Scenes.Load("1_Main");
		Assert.Same(first, user);
		var reminders = SA_Singleton<AndroidNotificationManager>.instance.scheduled;
		DateTime next = DateTime.Today.AddHours(9).AddSeconds(10);
		if(next < DateTime.Now) next = next.AddDays(1);
		// Expects one reminder a day from the first 09:00:10 up to 100 days ahead: at 08:00 the
		// first is today and the count is 100, at 10:00 it is tomorrow and the count is 99.
		Assert.Equal((int)(DateTime.Today.AddDays(100) - next.Date).TotalDays, reminders.Count);
		Assert.True(reminders.All(r => r.due > DateTime.Now && r.due.Hour == 9));
		Assert.True((reminders[0].due - next).Duration().TotalSeconds < 2);
	}

	[Fact]
	public void Add_from_the_gallery_saves_the_trimmed_picture(){
		Scenes.Load("1_Main");
		add_from_gallery("Run a marathon");
		// A 1000×500 gallery picture is trimmed to 767×500 at the same height.
		Assert.Equal((767, 500), (Find<UITexture>("texture_img").mainTexture.width, Find<UITexture>("texture_img").mainTexture.height));
		Scenes.Tap("onClick_ok");
		Assert.Equal("1_Main", Application.loadedLevelName);
		Assert.Equal("Run a marathon", user.data_msg[0]);
		Texture2D saved = new Texture2D(2, 2);
		saved.LoadImage(File.ReadAllBytes(Application.persistentDataPath + "/" + user.file_name[0]));
		Assert.Equal((767, 500), (saved.width, saved.height));
		// Restarting the host and reloading shows the caption is read back from storage.
		Host.Reset();
		Scenes.Load("1_Main");
		Assert.Equal("Run a marathon", user.data_msg[0]);
	}

	[Fact]
	public void Add_from_the_camera_takes_the_frame_rows(){
		Scenes.Load("1_Main");
		Scenes.Tap("onClick_go_add");
		Scenes.Tap("onClick_Camera");
		WebCamTexture cam = (WebCamTexture)Find<Renderer>("screenObj").material.mainTexture;
		// The back camera comes first, and Change_cam switches to the front one.
		Assert.Equal("back", cam.deviceName);
		Scenes.Tap("Change_cam");
		Assert.Equal("front", ((WebCamTexture)Find<Renderer>("screenObj").material.mainTexture).deviceName);
		Scenes.Tap("onClick_close_camera");
		Assert.Null(GameObject.Find("onClick_Shutter"));
		Scenes.Tap("onClick_Camera");
		Scenes.Tap("onClick_Shutter");
		Host.Run(0.2f);
		// After the shutter and 0.2 s the captured frame is 469 rows high and the camera controls
		// are gone.
		Assert.Equal(469, Find<UITexture>("texture_img").mainTexture.height);
		Assert.Null(GameObject.Find("camera_uis"));
		Scenes.Type("Read more");
		Scenes.Tap("onClick_ok");
		Assert.Equal("Read more", user.data_msg[0]);
		Assert.True(File.Exists(Application.persistentDataPath + "/" + user.file_name[0]));
	}

	[Fact]
	public void Add_refuses_a_blank_caption_no_picture_and_a_fifth_goal_unless_bought(){
		// Four goals are already stored, so the next save is the fifth.
		add_goals("a", "b", "c", "d");
		Scenes.Tap("onClick_go_add");
		// A caption of spaces counts as blank.
		Scenes.Type("  ");
		Scenes.Tap("onClick_ok");
		Assert.Equal("Please type your goal.", toast);
		Scenes.Type("e");
		Scenes.Tap("onClick_ok");
		Assert.Equal("Please add an image.", toast);
		Scenes.Tap("onClick_cancel");
		add_from_gallery("e");
		Scenes.Tap("onClick_ok");
		// Without a purchase the fifth goal opens the buy popup, stays in 2_Add and leaves slot 4
		// empty; once is_charged is set, the same tap saves it.
		Assert.NotNull(GameObject.Find("popup_buy"));
		Assert.Equal("2_Add", Application.loadedLevelName);
		Assert.False(user.is_data[4]);
		user.is_charged = true;
		Scenes.Tap("onClick_ok");
		Assert.Equal("e", user.data_msg[4]);
		Assert.Equal("1_Main", Application.loadedLevelName);
	}

	[Fact]
	public void Slideshow_shows_each_goal_in_turn_and_pauses(){
		Scenes.Load("1_Main");
		Scenes.Tap("onClick_go_slideShow");
		// With no goals the slideshow only shows a toast.
		Assert.Equal("Please add a new goal", toast);
		add_goals("a", "b");
		Scenes.Tap("onClick_go_slideShow");
		Assert.Equal("a", Find<UILabel>("label_msg").text);
		Assert.Equal(8, Find<UITexture>("texture_img").mainTexture.width);
		// Each goal stays up for 5 s before the next.
		Host.Run(5);
		Assert.Equal("b", Find<UILabel>("label_msg").text);
		// The first tap pauses (sprite "play", edit controls shown), so 10 s later "b" is still
		// up; the second tap resumes.
		Scenes.Tap("btn_play");
		Assert.Equal("play", Find<UISprite>("Background").spriteName);
		Assert.NotNull(GameObject.Find("edit_obj"));
		Host.Run(10);
		Assert.Equal("b", Find<UILabel>("label_msg").text);
		Scenes.Tap("btn_play");
		Assert.Equal("stop", Find<UISprite>("Background").spriteName);
		Scenes.Tap("OnClick_back");
		Assert.Equal("1_Main", Application.loadedLevelName);
		Scenes.Tap("onClick_go_slideShow");
		// Coming back from main restarts at the first goal.
		Assert.Equal("a", Find<UILabel>("label_msg").text);
	}

	[Fact]
	public void Delete_goes_on_with_the_next_goal_and_the_last_back_to_main(){
		add_goals("a", "b", "c");
		Scenes.Tap("onClick_go_slideShow");
		// a, then the next one after it; c, then round to b.
		foreach(float wait in new[] { 0, 5f }){
			Host.Run(wait);
			Scenes.Tap("btn_play");
			Scenes.Tap("onClick_delete");
			Assert.NotNull(GameObject.Find("popup_del"));
			Scenes.Tap("delete_now");
			Assert.Equal("b", Find<UILabel>("label_msg").text);
		}
		Scenes.Tap("btn_play");
		Scenes.Tap("onClick_delete");
		Scenes.Tap("delete_now");
		// Deleting the last goal returns to main after 0.1 s, and no file matching "dream*" is
		// left.
		Host.Run(0.1f);
		Assert.Equal("1_Main", Application.loadedLevelName);
		Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "dream*"));
	}

	[Fact]
	public void Modify_shows_the_goal_and_saves_the_change(){
		add_goals("a", "b");
		Scenes.Tap("onClick_go_slideShow");
		// After 5 s the second goal, "b", is showing, and that is the one modified.
		Host.Run(5);
		Scenes.Tap("btn_play");
		Scenes.Tap("modify_now");
		Assert.Equal("2_Add", Application.loadedLevelName);
		Assert.Equal("b", Find<UIInput>("input_msg").value);
		Assert.Equal(8, Find<UITexture>("texture_img").mainTexture.width);
		Scenes.Type("b2");
		Scenes.Tap("onClick_ok");
		// Saving an edit goes back to the slideshow, not to main, with index 1 changed.
		Assert.Equal("3_SlideShow", Application.loadedLevelName);
		Assert.Equal("b2", user.data_msg[1]);
		Assert.Equal("b2", Find<UILabel>("label_msg").text);
	}

	[Fact]
	public void Rotation_turns_the_picture_and_keeps_it(){
		Scenes.Load("1_Main");
		Scenes.Tap("onClick_go_add");
		Scenes.Tap("Rotation");
		Transform face = GameObject.Find("texture_img").transform;
		// Each tap turns the picture by −90°: 270 after the first, 180 after the second, and the
		// scale swaps to 469×720.
		Assert.Equal(270, face.rotation.eulerAngles.z);
		Assert.Equal((469f, 720f), (face.localScale.x, face.localScale.y));
		Scenes.Tap("Rotation");
		Assert.Equal(180, PlayerPrefs.GetInt("face_rotation"));
		Assert.Equal(720, PlayerPrefs.GetInt("face_x"));
		Assert.Equal(2, PlayerPrefs.GetInt("rotation_changed"));
	}

	[Fact]
	public void Messages_are_Korean_on_a_Korean_device(){
		// Set after the constructor but before the scene loads; the next test's constructor sets
		// it back to C.
		Environment.SetEnvironmentVariable("LANG", "ko_KR.UTF-8");
		Scenes.Load("1_Main");
		Scenes.Tap("onClick_go_slideShow");
		Assert.Equal("새 목표를 추가해 주세요", toast);
		// The toast is gone after one second.
		Host.Run(1);
		Assert.Null(toast);
	}

	[Fact]
	public void Exit_quits(){
		Scenes.Load("1_Main");
		Scenes.Tap("onClick_exit");
		Assert.True(Host.quit);
	}

	[Fact]
	public void Title_leads_to_the_pickers_which_stop_at_the_ends(){
		Scenes.Load("0_Title");
		Scenes.Tap("Onclick_1player");
		Assert.Equal("2_SelectStage", Application.loadedLevelName);
		Transform grid = GameObject.Find("Grid").transform;
		// Stage cards sit 300 apart, and the third is labelled "Stage 3".
		Assert.Equal(new float[] { 0, 300, 600 }, Enumerable.Range(0, 3).Select(i => grid.GetChild(i).localPosition.x));
		Assert.Equal("Stage 3", grid.GetChild(2).GetChild(1).GetComponent<UILabel>().text);
		// Left at the first card leaves the grid at 0.
		Scenes.Tap("Onclick_left");
		Host.Run(1.2f);
		Assert.Equal(0, grid.localPosition.x);
		// Each right moves the grid by −300, and a third right at the last card stays at −600;
		// positions are compared to one decimal place.
		foreach(int x in new[] { -300, -600, -600 }){
			Scenes.Tap("Onclick_right");
			Host.Run(1.2f);
			Assert.Equal(x, grid.localPosition.x, 1);
		}
		Scenes.Tap("OnClick_Next");
		Assert.Equal("3_SelectBall", Application.loadedLevelName);
		Assert.Equal("Ball 1", GameObject.Find("Grid").transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text);
	}

	[Fact]
	public void Title_photos_step_left_and_wrap(){
		Scenes.Load("0_Title");
		Transform photo = GameObject.Find("photo2").transform;
		// photo2 has moved to −1600 after 2.8 s and is back at 0 after 4.4 s.
		Host.Run(2.8f);
		Assert.Equal(-1600, photo.localPosition.x, 1);
		Host.Run(1.6f);
		Assert.Equal(0, photo.localPosition.x, 1);
	}

	[Fact]
	public void Camera_picture_files_and_turning_an_object(){
		Scenes.Load("1_Main");
		Scenes.Tap("onClick_go_add");
		JCam cam = JCam.instance;
		Assert.True(cam.is_this_device_has_front_cam());
		cam.Init(true, GameObject.Find("screenObj"));
		cam.Apply_WebCamTextureToMainTexture();
		WebCamTexture tex = (WebCamTexture)Find<Renderer>("screenObj").material.mainTexture;
		Assert.True(cam.now_front_facing);
		cam.pause_camera();
		Assert.False(tex.isPlaying);
		cam.resume_camera();
		Assert.True(tex.isPlaying);
		// A forced turn-off stops the texture while turn_on stays true.
		cam.Turn_off_camera_force();
		Assert.False(tex.isPlaying);
		Assert.True(cam.turn_on);

		Img_Save_System iss = new Img_Save_System();
		// With false the name is ignored: bytes are read back under "face", and their length 3
		// goes to preferences; with true they are kept under the given name.
		iss.save_img_to_memory(new byte[] { 1, 2, 3 }, "ignored", false);
		Assert.Equal(new byte[] { 1, 2, 3 }, iss.load_memory_to_img("face", false));
		Assert.Equal(3, PlayerPrefs.GetInt("img_byte_length"));
		iss.save_img_to_memory(new byte[] { 4 }, "test.b", true);
		Assert.Equal(new byte[] { 4 }, iss.load_memory_to_img("test.b", true));

		GameObject obj = new GameObject("turned");
		obj.transform.rotation = Quaternion.Euler(10, 20, 30);
		// Rotation_obj sets z to −45, read back as 315, and keeps x and y; the vectors are
		// compared as strings so tiny quaternion rounding differences do not fail.
		GameObject.Find("GetPic_manager").GetComponent<Get_Picture_android>().Rotation_obj(-45, obj);
		Assert.Equal(new Vector3(10, 20, 315).ToString(), obj.transform.rotation.eulerAngles.ToString());
	}
}
