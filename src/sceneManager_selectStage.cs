/*
 * On Start, fills the slide manager with stage items; OnClick_Next then loads the "3_SelectBall"
 * scene.
 */
using UnityEngine;

public class sceneManager_selectStage : MonoBehaviour {

	public Item[] items;
	public SlideManager slideManager;

	void Start()
	{
		slideManager.SetItems(items);
	}

	private void OnClick_Next()
	{
		Application.LoadLevel("3_SelectBall");
	}
}
