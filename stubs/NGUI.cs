// Stand-in for NGUI's widgets, which are not here: only the members that the scripts call.
using UnityEngine;

public class UITexture : MonoBehaviour {
	public Texture mainTexture;
}
public class UILabel : MonoBehaviour {
	public string text = "";
}
public class UIInput : MonoBehaviour {
	public string value = "";
}
public class UISprite : MonoBehaviour {
	public string spriteName;
}
// On a touch, sends functionName to target with the button's object.
public class UIButtonMessage : MonoBehaviour {
	public GameObject target;
	public string functionName;
	void OnClick(){
		target.SendMessage(functionName, gameObject);
	}
}
// Lays the active children out in a row, a cell width apart.
public class UIGrid : MonoBehaviour {
	public float cellWidth = 200;
	public void Reposition(){
		int i = 0;
		foreach(Transform child in transform.children){
			if(child.gameObject.active) child.localPosition = new Vector3(cellWidth * i++, 0, 0);
		}
	}
}
