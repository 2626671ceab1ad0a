/*
 * Renders a camera into an off-screen texture the size of the screen and reads it back into
 * memory. It then returns a new texture that holds only the horizontal band between two height
 * ratios, copied pixel by pixel. Awake stores a static reference.
 */
using UnityEngine;

public class J_capture : MonoBehaviour {

	public static J_capture instace;
	void Awake(){
		instace = this;
	}
	
	public Texture2D Captrue_screen(Camera target_camera,float screenShot_startY_ratio,float screenShot_endY_ratio ){

		// Both ratios are fractions of screen height and both end rows are kept: on a 1000-pixel
		// screen, 0.2 and 0.8 give rows 200 to 800, which is 801 minus 200, or 601 rows.
		int  startY = (int)(Screen.height * screenShot_startY_ratio);
		int  endY = (int)(Screen.height * screenShot_endY_ratio);
		int crop_height = endY - startY +1;

		Texture2D screenshot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

		RenderTexture screenShotTexture = new RenderTexture(Screen.width, Screen.height, 24);
		target_camera.targetTexture = screenShotTexture;
		target_camera.Render();
		RenderTexture.active = screenShotTexture;
		Resources.UnloadUnusedAssets();

		screenshot.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0, true);
		// The camera target and the active render texture are cleared before the temporary texture
		// is destroyed, so later renders go to the screen again.
		target_camera.targetTexture = null;
		RenderTexture.active = null;
		Destroy(screenShotTexture);

		Texture2D crop_screenshot = new Texture2D(Screen.width, crop_height, TextureFormat.RGB24, false);
		int temp_height = 0;
		Color get_color = Color.black;

		for (int i = 0; i < Screen.height; i++) {
			if(i>=startY && i<=endY){
				for (int j = 0; j < Screen.width; j++) {
					get_color = screenshot.GetPixel(j,i);
					crop_screenshot.SetPixel(j,temp_height,get_color);

				}
				temp_height ++;
			}
		}
		screenshot = crop_screenshot;
		screenshot.Apply();
		return screenshot;
	}
}
