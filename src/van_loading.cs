/*
 * Loads a van box by box. When a box enters the "van-body" trigger, it is hidden, loses its
 * collider and the "table" sound plays. Eighteen wheel tweens then resume and the next box slides
 * to x -3.1 over three seconds. stopWheel, set as that tween's oncomplete callback, pauses the
 * wheels again. The chain runs from makeup_box to makeup_box_4; the fourth box starts no tween and
 * instead shows indicator_2 and enables the "button" tk2dButton.
 */
using UnityEngine;
using System.Collections;

public class van_loading : MonoBehaviour {
	public GameObject indicator_2;
	public GameObject thing_indicator;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the three-second waits below do
	/// not block the frame.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)
	{
		// Only the object named "van-body" reacts. Box names are distinct, so at most one of the
		// four branches runs per contact.
		if (this.gameObject.transform.name == "van-body") {
				if (other.gameObject.transform.name == "makeup_box") {
					thing_indicator.SetActive (false);
					// Turning off the collider stops the same box from starting the sequence
					// again.
					GameObject.Find("makeup_box").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find("makeup_box").GetComponent<SpriteRenderer> ().enabled = false;
					GameObject.Find ("table").GetComponent<AudioSource> ().Play ();
					// Expects objects "wheel(1)" to "wheel(18)", each with an iTween that Resume
					// can restart.
					for (int i = 1; i <= 18; i++) {
							
						iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
					}		
					// The three-second move matches the wait below, so the sound stops and the
					// indicator returns as the box arrives. oncompletetarget sends the stopWheel
					// call to this object.
					iTween.MoveTo (GameObject.Find("makeup_box_2"), iTween.Hash ("x", -3.1, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));

					yield return new WaitForSeconds(3);
				GameObject.Find ("table").GetComponent<AudioSource> ().Stop ();
				thing_indicator.SetActive (true);
				}
				
				if (other.gameObject.transform.name == "makeup_box_2") {
					thing_indicator.SetActive (false);
					GameObject.Find("makeup_box_2").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find("makeup_box_2").GetComponent<SpriteRenderer> ().enabled = false;
					GameObject.Find ("table").GetComponent<AudioSource> ().Play ();
					for (int i = 1; i <= 18; i++) {
						
						iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
					}		
					iTween.MoveTo (GameObject.Find ("makeup_box_3"), iTween.Hash ("x", -3.1, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));

					yield return new WaitForSeconds(3);
					GameObject.Find ("table").GetComponent<AudioSource> ().Stop ();
				thing_indicator.SetActive (true);
				}
				if (other.gameObject.transform.name == "makeup_box_3") {
					thing_indicator.SetActive (false);
					GameObject.Find("makeup_box_3").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find("makeup_box_3").GetComponent<SpriteRenderer> ().enabled = false;
					GameObject.Find ("table").GetComponent<AudioSource> ().Play ();
					for (int i = 1; i <= 18; i++) {
						
						iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
					}
					iTween.MoveTo (GameObject.Find("makeup_box_4"), iTween.Hash ("x", -3.1, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));

					yield return new WaitForSeconds(3);
					GameObject.Find ("table").GetComponent<AudioSource> ().Stop ();

				thing_indicator.SetActive (true);
				}
				// The fourth box starts no move, so the wheels stay paused from the last
				// stopWheel.
				if (other.gameObject.transform.name == "makeup_box_4") {
					thing_indicator.SetActive (false);
					GameObject.Find("makeup_box_4").GetComponent<BoxCollider> ().enabled = false;
					GameObject.Find("makeup_box_4").GetComponent<SpriteRenderer> ().enabled = false;
					indicator_2.SetActive (true);
				GameObject.Find ("button").GetComponent<tk2dButton> ().enabled = true;

				}
			
		}

	}
	/// <summary>
	/// Pauses the same eighteen wheels that the trigger loop resumes.
	/// </summary>
	void stopWheel()
	{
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
