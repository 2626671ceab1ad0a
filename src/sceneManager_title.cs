/*
 * The one-player click handler loads the scene named "2_SelectStage".
 */
using UnityEngine;

public class sceneManager_title : MonoBehaviour {


	
	private void Onclick_1player()
	{
		Application.LoadLevel("2_SelectStage");
	}
}
