/*
 * Animates a delivery scene with iTween: Start calls DorbeVan.ShowAddBanner, slides object "12"
 * down and back up, then sets the clouds and sun drifting. Van_start drives the van and Van_stop
 * pauses it; when the background's 10 s move ends, iTween calls Van_Complete, which passes scene
 * number 13 to LoadingScene and loads it. Escape loads level 1.
 */
using UnityEngine;
using System.Collections;

public class Delivery_Scene : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		iTween.MoveTo(GameObject.Find("12"),
		              iTween.Hash("y", 1.2f,
		            "time", 2f,
		            "easetype", iTween.EaseType.linear));
		// The 4 s wait covers the 2 s slide plus 2 s held at y 1.2; the later 2 s wait lets the
		// return to 4.62 finish, so the clouds start near 6 s and the sun stops near 21 s.
		yield return new WaitForSeconds (4f);
		iTween.MoveTo(GameObject.Find("12"),
		              iTween.Hash("y", 4.62f,
		            "time", 2f,
		            "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("cloud"),
		              iTween.Hash("x", 5.50f,
		            "time", 9f,
		            "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("cloud_1"),
		              iTween.Hash("x", 3.50f,
		            "time", 9f,
		            "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("cloud_2"),
		              iTween.Hash("x", 2.50f,
		            "time", 9f,
		            "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("sun"),
		              iTween.Hash("x", 1.50f,
		            "time", 15f,
		            "easetype", iTween.EaseType.linear));

	}
	void Update (){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(1);	
		}
	}
	
	void Van_start () {
		iTween.Resume(GameObject.Find("Background"));
		iTween.Resume(GameObject.Find("front-tire"));
		iTween.Resume(GameObject.Find("back_tyre"));
		GameObject.Find ("staring").GetComponent <AudioSource>().Play ();
		iTween.RotateTo (GameObject.Find ("staring"), iTween.Hash ("z", -46.08f,
		                                                 "time", 1f,
		                                                 "easetype", iTween.EaseType.linear));
		// oncompletetarget sends Van_Complete to this object, where it is defined, instead of to
		// Background.
		iTween.MoveTo(GameObject.Find("Background"),
		              iTween.Hash("x", -37.79f,
		            "time", 10f,
		            "easetype", iTween.EaseType.linear,
		            "oncomplete", "Van_Complete",
		            "oncompletetarget", gameObject));
		// With looptype loop the 1 s turn repeats, so both tires keep spinning until Van_stop
		// pauses them.
		iTween.RotateTo(GameObject.Find("front-tire"),
		              iTween.Hash("z", -180f,
		            "time", 1f,
		            "easetype", iTween.EaseType.linear,
		            "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("back_tyre"),
		              iTween.Hash("z", -180f,
		            "time", 1f,
		            "easetype", iTween.EaseType.linear,
		            "looptype", iTween.LoopType.loop));
	}
	void Van_stop () {
		GameObject.Find ("staring").GetComponent <AudioSource>().Stop ();
		iTween.RotateTo (GameObject.Find ("staring"), iTween.Hash ("z", 0f,
		                                                 "time", 1f,
		                                                 "easetype", iTween.EaseType.linear));
		// Pausing keeps the background move and its Van_Complete callback, so the next Van_start
		// can resume them.
		iTween.Pause(GameObject.Find("Background"));
		iTween.Pause(GameObject.Find("front-tire"));
		iTween.Pause(GameObject.Find("back_tyre"));
	}
	void Van_Complete () {
		GameObject.Find ("staring").GetComponent <SpriteRenderer> ().enabled=false;
		LoadingScene.SceneNumber = 13;
		Application.LoadLevel ("LoadingScene");
	}
}
