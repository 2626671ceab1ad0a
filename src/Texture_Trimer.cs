using UnityEngine;

public class Texture_Trimer {
	/// <summary>
	/// Crops the picture, centred, to the shape of a camera shot: the screen's width by the rows
	/// that DetailFunc_Add.Capture_img takes, 0.56 to 0.925 of the screen's height.
	/// </summary>
	public Texture2D Start_trim(Texture2D tex){
		float ratio = (float)Screen.width / ((int)(Screen.height * 0.925f) - (int)(Screen.height * 0.56f) + 1);
		int width = System.Math.Min(tex.width, (int)(tex.height * ratio));
		int height = System.Math.Min(tex.height, (int)(tex.width / ratio));
		int start_x = (tex.width - width) / 2;
		int start_y = (tex.height - height) / 2;
		Texture2D trimmed = new Texture2D(width, height);
		for(int y=0; y< height; y++){
			for(int x=0; x< width; x++){
				trimmed.SetPixel(x, y, tex.GetPixel(start_x + x, start_y + y));
			}
		}
		trimmed.Apply();
		return trimmed;
	}
}
