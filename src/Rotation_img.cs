/*
 * Rotation turns the face texture by a further -90 degrees about z and swaps its x and y scale so
 * its shape follows the turn. It then stores the resulting angle, the scale and a running count of
 * rotations in PlayerPrefs.
 */
using UnityEngine;
public class Rotation_img : MonoBehaviour
{
	
	public UITexture face_tex;
	
	void Rotation(){
		
		int rotation_changed = PlayerPrefs.GetInt ("rotation_changed", 0);
		float  cur_rotation = face_tex.transform.rotation.eulerAngles.z;
		Rotation_obj(cur_rotation-90);
		rotation_changed++;
		change_height_width ();
		
		// These are stored as ints, so fractional values are cut off; for example, a scale of 1.5
		// is saved as 1.
		PlayerPrefs.SetInt ("face_rotation", (int)face_tex.transform.rotation.eulerAngles.z);
		PlayerPrefs.SetInt ("face_x", (int)face_tex.transform.localScale.x);
		PlayerPrefs.SetInt ("face_y", (int)face_tex.transform.localScale.y);
		PlayerPrefs.SetInt ("rotation_changed", rotation_changed);
	}
	public  void Rotation_obj(float rotation_z){
		// The x and y angles come from this component's own transform, not from face_tex.
		float rotation_x = transform.rotation.eulerAngles.x;
		float rotation_y = transform.rotation.eulerAngles.y;
		
		face_tex.transform.rotation = Quaternion.Euler(rotation_x, rotation_y,rotation_z);
	}
	public void change_height_width(){
		float temp_width = face_tex.transform.localScale.x;
		float temp_height = face_tex.transform.localScale.y;
		float temp_z = face_tex.transform.localScale.z;
		
		Vector3 rotate_size = new Vector3(temp_height,temp_width,temp_z);
		face_tex.transform.localScale = rotate_size;
	}
}
