/*
 * On Start, hands the inspector-assigned ball items to the slide manager.
 */
using UnityEngine;

public class sceneManager_selectBall : MonoBehaviour {


	public Item[] items_ball;

	public SlideManager slideManager;

	void Start()
	{
		slideManager.SetItems(items_ball);
	}

}
