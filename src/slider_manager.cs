/*
 * Scrolls a row of photos left by 800 units every interval seconds with a random tween duration.
 * Any photo past -1000 wraps back to 800, so the row loops.
 */
using UnityEngine;
using System.Collections;

public class slider_manager : MonoBehaviour {
	public GameObject[] photos;
	public float move_speed= 1.0f;
	public float interval = 1.5f;
	// Use this for initialization
	public IEnumerator Start() {
		yield return new WaitForSeconds(interval);
		while(true){
			//리셋시키기
			for(int i=0; i< photos.Length; i++){
				Vector3 pos= photos[i].transform.localPosition;
				float pos_x= pos.x;
				if(pos_x < -1000.0f){
					pos.x = 800;
					photos[i].transform.localPosition = pos;
				}
			}
			//모두 옮기기
			float randoms = Random.Range(0.8f, 1.2f);
			for(int i=0; i< photos.Length; i++){
				Vector3 pos= photos[i].transform.localPosition;
				float pos_x = pos.x;
				LeanTweenJ.Move_local_x(photos[i], pos_x -800, randoms, LeanTweenType.easeInOutSine);
			}
			//대기
			yield return new WaitForSeconds(interval);
		}
	}//
}//end
