/*
 * Gives the Korean text for a fixed English key when the system language is Korean; otherwise the
 * key comes back unchanged, and is_local isn't read.
 */
using UnityEngine;
using System.Collections.Generic;

public class JLocals : MonoBehaviour {
	// The key is the English text.
	static Dictionary<string, string> korean = new Dictionary<string, string>{
		{"Please type your goal.", "목표를 입력해 주세요."},
		{"Please add an image.", "사진을 추가해 주세요."},
		{"Please add a new goal", "새 목표를 추가해 주세요"},
	};
	//===============================
	public string get_str(string key, bool is_local){
		if(Application.systemLanguage == SystemLanguage.Korean){
			return korean[key];
		}
		return key;
	}
}
