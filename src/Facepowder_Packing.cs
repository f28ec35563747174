/*
 * Plays a face powder packing sequence as a chain of timed iTween steps on scene objects found by
 * name. Start slides object "9" in and out, attaches the bottom cover to the conveyor, spins 18
 * wheels and moves the conveyor to the first station. Each step ends by enabling the Animator and
 * tk2dButton of the object whose sprite the next step hides, giving the order Start,
 * powder_machine_on, powder_machine_off, Cap_Machine_On, Cap_Machine_Off, Next_Scene. Every
 * conveyor move calls stopWheel on arrival.
 */
using UnityEngine;
using System.Collections;

public class Facepowder_Packing : MonoBehaviour {
	
	// Use this for initialization
	IEnumerator Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopLeft);
		iTween.MoveTo(GameObject.Find("9"),
		              iTween.Hash("y", 1.20f,
		            "time", 2f,
		            "easetype", iTween.EaseType.linear));
		// The 4 s wait covers the 2 s slide to y 1.2 plus 2 s held; the next 2 s wait lets the
		// slide back to 4.62 finish.
		yield return new WaitForSeconds (4f);
		iTween.MoveTo(GameObject.Find("9"),
		              iTween.Hash("y", 4.62f,
		            "time", 2f,
		            "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		// Parenting the bottom cover to table_top_line makes it ride along with every later
		// conveyor move.
		GameObject.Find ("powder_bottom_cover").transform.parent = GameObject.Find ("table_top_line").transform;
		// The names wheel(1) to wheel(18) are built from i, and looptype loop keeps each wheel
		// turning until stopWheel pauses it.
		for(int i=1;i<=18;i++)
		iTween.RotateBy (GameObject.Find ("wheel(" + i + ")"), iTween.Hash("z", -360,
		                                                 "speed", 200.0,
		                                                 "easetype", iTween.EaseType.linear,
		                                                 "looptype", iTween.LoopType.loop));
		// oncompletetarget routes stopWheel to this object, where it is defined, not to
		// table_top_line.
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 2.54f,
		                                                               "time", 3f,
		                                                               "easetype", iTween.EaseType.linear,
		                                                               "oncomplete", "stopWheel",
		                                                               "oncompletetarget", this.gameObject));
		// The 3 s wait matches the 3 s conveyor move, so the sound stops and powder_on becomes
		// pressable as the cover arrives.
		yield return new WaitForSeconds (3f);
		GameObject.Find ("table").GetComponent <AudioSource>().Stop ();
		GameObject.Find ("powder_on").GetComponent <Animator>().enabled = true;
		GameObject.Find ("powder_on").GetComponent <tk2dButton>().enabled = true;
	}
	IEnumerator powder_machine_on () {
		GameObject.Find ("powder_machine").GetComponent <AudioSource>().Play ();
		// Disabling the powder_on button first keeps it from being pressed again while this step
		// runs.
		GameObject.Find ("powder_on").GetComponent <Animator>().enabled = false;
		GameObject.Find ("powder_on").GetComponent <tk2dButton>().enabled = false;
		GameObject.Find ("powder_on").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("powder_off").GetComponent <SpriteRenderer> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("powder_layer"), iTween.Hash ("y", 1f,
		                                                               "time", 3f,
		                                                               "easetype", iTween.EaseType.linear));
		// The fill runs in two 3 s stages: powder_layer grows to full height, then powder_in_cover
		// scales to 1. Only after both, 6 s in, does powder_off become pressable.
		yield return new WaitForSeconds (3f);
		iTween.ScaleTo (GameObject.Find ("powder_in_cover"), iTween.Hash ("x", 1f,
		                                                     "y", 1f,
		                                                     "time", 3f,
		                                                     "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("powder_off").GetComponent <tk2dButton>().enabled = true;
		GameObject.Find ("powder_off").GetComponent <Animator>().enabled = true;
	}
	IEnumerator powder_machine_off () {
		GameObject.Find ("powder_machine").GetComponent <AudioSource>().Stop ();
		GameObject.Find ("powder_off").GetComponent <Animator>().enabled = false;
		GameObject.Find ("powder_off").GetComponent <tk2dButton>().enabled = false;
		GameObject.Find ("powder_off").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("powder_on").GetComponent <SpriteRenderer> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("powder_layer"), iTween.Hash ("y", 0f,
		                                                                "time", 2f,
		                                                                "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("table").GetComponent <AudioSource>().Play ();
		// Resume continues the looped spins that stopWheel paused, without starting new ones.
		for(int i=1;i<=18;i++)
			iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
		// For the second station, the conveyor moves from x 2.54 to 7.83 over 2 s, and stopWheel
		// runs on arrival.
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 7.83f,
		                                                                             "time", 2f,
		                                                                             "easetype", iTween.EaseType.linear,
		                                                                             "oncomplete", "stopWheel",
		                                                                             "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("table").GetComponent <AudioSource>().Stop ();
		// Only cap_on is made pressable here, which hands control to Cap_Machine_On.
		GameObject.Find ("cap_on").GetComponent <Animator>().enabled = true;
		GameObject.Find ("cap_on").GetComponent <tk2dButton>().enabled = true;
	}
	IEnumerator Cap_Machine_On () {
		GameObject.Find ("Cap-Machine").GetComponent <AudioSource>().Play ();
		GameObject.Find ("cap_on").GetComponent <Animator>().enabled = false;
		GameObject.Find ("cap_on").GetComponent <tk2dButton>().enabled = false;
		GameObject.Find ("cap_on").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("cap_off").GetComponent <SpriteRenderer> ().enabled = true;
		// This lowers the cap machine to y 2.66 over 2 s, and cap_off becomes pressable only once
		// it has arrived.
		iTween.MoveTo (GameObject.Find ("Cap-Machine"), iTween.Hash ("y", 2.66f,
		                                                             "time", 2f,
		                                                             "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("cap_off").GetComponent <Animator>().enabled = true;
		GameObject.Find ("cap_off").GetComponent <tk2dButton>().enabled = true;
	}
	
	IEnumerator Cap_Machine_Off () {
		GameObject.Find ("Cap-Machine").GetComponent <AudioSource>().Stop ();
		GameObject.Find ("cap_off").GetComponent <Animator>().enabled = false;
		GameObject.Find ("cap_off").GetComponent <tk2dButton>().enabled = false;
		GameObject.Find ("cap_off").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("cap_on").GetComponent <SpriteRenderer> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("cap"), iTween.Hash ("x", 1f,
		                                                      "y", 1f,
		                                                      "time", 2f,
		                                                      "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		// Once the cap is full size it goes under the bottom cover, which is itself under
		// table_top_line, so cap, cover and conveyor move together.
		GameObject.Find ("cap").transform.parent = GameObject.Find ("powder_bottom_cover").transform;
		// The cap machine returns to y 4.33, and the table sound and wheels restart only after
		// that 2 s.
		iTween.MoveTo (GameObject.Find ("Cap-Machine"), iTween.Hash ("y", 4.33f,
		                                                          "time", 2f,
		                                                          "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("table").GetComponent <AudioSource>().Play ();
		for(int i=1;i<=18;i++)
			iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
		// For the third station, the conveyor goes to x 12.83 over 2 s, carrying the cover and
		// cap.
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 12.83f,
		                                                            "time", 2f,
		                                                            "easetype", iTween.EaseType.linear,
		                                                            "oncomplete", "stopWheel",
		                                                            "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("table").GetComponent <AudioSource>().Stop ();
		// easeOutBounce drops the next object to y -2.66 with a bounce at the end.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", -2.66f,
		                                                          "time", 2f,
		                                                          "easetype", iTween.EaseType.easeOutBounce));
	}
	/// <summary>
	/// The next button is disabled before loading. SceneNumber is static, so the 10 survives the
	/// load of the LoadingScene scene.
	/// </summary>
	void Next_Scene (){
		GameObject.Find ("next").GetComponent <Animator>().enabled = false;
		GameObject.Find ("next").GetComponent <tk2dButton>().enabled = false;
		LoadingScene.SceneNumber = 10;
		Application.LoadLevel ("LoadingScene");
	}
	void Update (){
		// GetKeyDown fires once per press and leaves for level 1 from any step.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(1);
		}
	}
	/// <summary>
	/// iTween calls this at the end of each conveyor move. It pauses each wheel's looping spin so
	/// that Resume in later steps can pick it up.
	/// </summary>
	void stopWheel () {
		iTween.Pause (GameObject.Find ("wheel(1)"));
		iTween.Pause (GameObject.Find ("wheel(2)"));
		iTween.Pause (GameObject.Find ("wheel(3)"));
		iTween.Pause (GameObject.Find ("wheel(4)"));
		iTween.Pause (GameObject.Find ("wheel(5)"));
		iTween.Pause (GameObject.Find ("wheel(6)"));
		iTween.Pause (GameObject.Find ("wheel(7)"));
		iTween.Pause (GameObject.Find ("wheel(8)"));
		iTween.Pause (GameObject.Find ("wheel(9)"));
		iTween.Pause (GameObject.Find ("wheel(10)"));
		iTween.Pause (GameObject.Find ("wheel(11)"));
		iTween.Pause (GameObject.Find ("wheel(12)"));
		iTween.Pause (GameObject.Find ("wheel(13)"));
		iTween.Pause (GameObject.Find ("wheel(14)"));
		iTween.Pause (GameObject.Find ("wheel(15)"));
		iTween.Pause (GameObject.Find ("wheel(16)"));
		iTween.Pause (GameObject.Find ("wheel(17)"));
		iTween.Pause (GameObject.Find ("wheel(18)"));
	}
}
