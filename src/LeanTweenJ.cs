/*
 * Starts a LeanTween move along an object's local x or y and sets its ease.
 */
using UnityEngine;

public class LeanTweenJ {
	public static void Move_local_x(GameObject obj, float to, float time, LeanTweenType ease){
		LeanTween.moveLocalX(obj, to, time).setEase(ease);
	}
	public static void Move_local_y(GameObject obj, float to, float time, LeanTweenType ease){
		LeanTween.moveLocalY(obj, to, time).setEase(ease);
	}
}
