/*
 * Holds the user's goals in 30 slots, each with a used flag, a message and a picture file name,
 * and survives scene loads. Awake reads every slot, the last slide index and the charged flag from
 * PlayerPrefs. Each add, change or delete writes that one slot back, with pictures stored as PNG
 * files under persistentDataPath.
 */
using UnityEngine;
using System.IO;

public class User_dreams : MonoBehaviour {
	// The goals, one a slot: a free user fills the first four.
	public bool[] is_data = new bool[30];
	public string[] data_msg = new string[30];
	public string[] file_name = new string[30];
	public sceneManager_Add.MODE mode;
	public int last_slide_index;
	public bool is_charged;
	//===============================
	void Awake(){
		DontDestroyOnLoad(gameObject);
		for(int i=0; i< is_data.Length; i++){
			// Flags are stored as 1 or 0, and a missing key reads as an empty slot.
			is_data[i] = PlayerPrefs.GetInt("is_data" + i, 0) == 1;
			data_msg[i] = PlayerPrefs.GetString("data_msg" + i, "");
			file_name[i] = PlayerPrefs.GetString("file_name" + i, "");
		}
		last_slide_index = PlayerPrefs.GetInt("last_slide_index", 0);
		is_charged = PlayerPrefs.GetInt("is_charged", 0) == 1;
	}//
	//-------------------------------
	public bool is_there_data(){
		return System.Array.IndexOf(is_data, true) >= 0;
	}
	// The first empty slot.
	public int get_last_availe_index(){
		// Returns -1 when all 30 slots are used.
		return System.Array.IndexOf(is_data, false);
	}
	public void save_last_slide_index(int index){
		last_slide_index = index;
		PlayerPrefs.SetInt("last_slide_index", index);
	}
	//===============================
	public void Add_db(string msg, Texture2D tex){
		// The goal goes into the first empty slot: with slots 0 and 1 taken, it lands in slot 2.
		int index = get_last_availe_index();
		is_data[index] = true;
		modify_db(index, msg, tex);
	}
	public void modify_db(int index, string msg, Texture2D tex){
		data_msg[index] = msg;
		// The file name follows the slot, so slot 2 gives dream2.png and changing a slot
		// overwrites its picture.
		file_name[index] = "dream" + index + ".png";
		File.WriteAllBytes(Application.persistentDataPath + "/" + file_name[index], tex.EncodeToPNG());
		save_db(index);
	}
	public void delete_db(int index){
		File.Delete(Application.persistentDataPath + "/" + file_name[index]);
		is_data[index] = false;
		data_msg[index] = "";
		file_name[index] = "";
		save_db(index);
	}
	void save_db(int index){
		PlayerPrefs.SetInt("is_data" + index, is_data[index] ? 1 : 0);
		PlayerPrefs.SetString("data_msg" + index, data_msg[index]);
		PlayerPrefs.SetString("file_name" + index, file_name[index]);
	}
}//end
