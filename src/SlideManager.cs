/*
 * Builds a horizontal carousel under Grid and slides it one step at a time. SetItems clones Grid's
 * first child once per item and must run first, and the left and right handlers then move Grid by
 * width_Interval while Index keeps the shown item within 0 to Items.Length - 1.
 */
using UnityEngine;

public class SlideManager : MonoBehaviour {

	public GameObject 	Grid;
	public int			width_Interval = 0;
	
	Item[] Items = null;
	int Index = 0;

	public void SetItems(Item[] inItmes)
	{
		Items = inItmes;

		int _count = Items.Length;

		// prefab
		GameObject prefab = Grid.transform.GetChild(0).gameObject;

		GameObject[] GameObjects = new GameObject[_count];
		for(int i=0; i<_count; i++)
		{

			GameObjects[i] = Instantiate(prefab) as GameObject;

			// grid 하위 아이템으로서 존재하도록
			GameObjects[i].transform.parent = Grid.transform;
			// 현재위치 초기화 
			GameObjects[i].transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			GameObjects[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			GameObjects[i].GetComponent<ItemDisplay>().Set_Item(Items[i].thumb, Items[i].name);

		}

		// prefab 제거
		DestroyImmediate(prefab);

		// grid 
		Grid.GetComponent<UIGrid>().Reposition();
	}
	
	private void Onclick_left()
	{
		// Targets are computed from the current position, so a move started mid-tween would land
		// between steps.
		if(LeanTween.isTweening(Grid)){
				return;
		}
		Index--;
		// At an end the change is undone, e.g. Index 0 stays 0 and the grid doesn't move; right
		// does the same at Items.Length - 1.
		if(Index < 0){
			Index++;
			return;
		}
		Vector3 _pos =  Grid.transform.localPosition;
		LeanTweenJ.Move_local_x(Grid,_pos.x + width_Interval,1f,LeanTweenType.linear);
	}

	private void Onclick_right()
	{
		if(LeanTween.isTweening(Grid)){
			return;
		}
		Index++;
		if(Index >= Items.Length){
			Index--;
			return;
		}
	
		Vector3 _pos =Grid.transform.localPosition;
		LeanTweenJ.Move_local_x(Grid,_pos.x - width_Interval,1f,LeanTweenType.linear);
	}
}
