/*
 * Plays a timed intro in which the van scene moves in, then runs a door sequence and a drive-off
 * that loads the next scene. Start animates the intro. The iTween oncomplete callback calls
 * stopWheel to halt the looping wheel spins, and Start ends by enabling the "button" object.
 * open_door and start_van are coroutines with no caller in this class, and door_opened carries
 * state between open_door calls. Each WaitForSeconds value matches the time of the tween it waits
 * on, so changing one means changing the other.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loading : MonoBehaviour
{
	public GameObject van_indicator;
	public GameObject indicator_2;
	public GameObject thing_indicator;

	bool door_opened = false;

	/// <summary>
	/// Each wait covers the tween before it. The 4 seconds are the 2-second rise plus a 2-second
	/// hold, and the last 3-second wait matches the van's 3-second move, so the button is enabled
	/// only after the van has stopped.
	/// </summary>
	IEnumerator Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
		//up
		iTween.MoveTo(GameObject.Find("11"), iTween.Hash("y", 1.2f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2+2);
		//down
		iTween.MoveTo(GameObject.Find("11"), iTween.Hash("y", 4.62f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);

		//play_music
		GameObject.Find("table").GetComponent<AudioSource>().Play();
		//wheel_roll
		for (int a = 1; a <= 18; a++) {
			// Wheel names run from wheel(1) to wheel(18). Each spins in an endless loop until
			// stopWheel pauses it, so this range and the list in stopWheel must stay in step.
			iTween.RotateBy(GameObject.Find("wheel(" + a + ")"), iTween.Hash("z", -360, "speed", 200f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
		//van_move
		iTween.MoveTo(GameObject.Find("makeup_box"), iTween.Hash("x", -3.18f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds(3f);
		GameObject.Find("table").GetComponent<AudioSource>().Stop();
		van_indicator.SetActive(true);
		GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// Escape loads build index 1 at any moment, even while a coroutine is still running.
			Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// Two-step handler: the first call opens the door and sets door_opened, every later call
	/// closes the door and hands control to the steering wheel.
	/// </summary>
	IEnumerator open_door()
	{
		if (!door_opened) {
			van_indicator.SetActive(false);
			GameObject.Find("van-body").GetComponent<AudioSource>().Play();
			GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
			// The four box colliders are switched on only once the door starts opening.
			GameObject.Find("makeup_box").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("makeup_box_2").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("makeup_box_3").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("makeup_box_4").GetComponent<BoxCollider>().enabled = true;
			iTween.RotateTo(GameObject.Find("open-door"), iTween.Hash("z", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
			thing_indicator.SetActive(true);
			yield return new WaitForSeconds(3 + 1);
			GameObject.Find("makeup_box").GetComponent<Animator>().enabled = true;
			GameObject.Find("van-body").GetComponent<AudioSource>().Stop();
			// door_opened flips only after the 4-second wait, and until then a further call takes
			// the opening branch again.
			door_opened = true;
		} else if (door_opened) {
			GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
			indicator_2.SetActive(false);
			GameObject.Find("van-body").GetComponent<AudioSource>().Play();
			// The door rotates back to z 86.2 here, while the opening branch rotates it to 0.
			iTween.RotateTo(GameObject.Find("open-door"), iTween.Hash("z", 86.2f, "time", 3f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(3);
			GameObject.Find("van-body").GetComponent<AudioSource>().Stop();
			// The staring object's Animator and button are enabled here and disabled again at the
			// start of start_van.
			GameObject.Find("staring").GetComponent<Animator>().enabled = true;
			GameObject.Find("staring").GetComponent<tk2dButton>().enabled = true;
		}
	}

	IEnumerator start_van(){
		GameObject.Find("staring").GetComponent<AudioSource>().Play();
		GameObject.Find("staring").GetComponent<Animator>().enabled = false;
		GameObject.Find("staring").GetComponent<tk2dButton>().enabled = false;
		// Colliders on the van body and the staring object are turned off before the 3-second
		// drive begins.
		GameObject.Find ("van-body").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("staring").GetComponent<BoxCollider>().enabled = false;

		iTween.RotateTo(GameObject.Find("staring"), iTween.Hash("z", -180f , "time", 3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("front-tire"), iTween.Hash("z", -180f, "time", 3f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("van-body"), iTween.Hash("x", 10.26f, "time", 3f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(3f);
		GameObject.Find("staring").GetComponent<AudioSource>().Stop();
		// SceneNumber is set before the level change, as the menu does with 1 for its play button.
		LoadingScene.SceneNumber=12;
		Application.LoadLevel ("LoadingScene");
	}
	/// <summary>
	/// The makeup_box move calls this when it ends, and it pauses every looping wheel rotation
	/// started in Start.
	/// </summary>
	void stopWheel() {
		iTween.Pause(GameObject.Find("wheel(1)"));
		iTween.Pause(GameObject.Find("wheel(2)"));
		iTween.Pause(GameObject.Find("wheel(3)"));
		iTween.Pause(GameObject.Find("wheel(4)"));
		iTween.Pause(GameObject.Find("wheel(5)"));
		iTween.Pause(GameObject.Find("wheel(6)"));
		iTween.Pause(GameObject.Find("wheel(7)"));
		iTween.Pause(GameObject.Find("wheel(8)"));
		iTween.Pause(GameObject.Find("wheel(9)"));
		iTween.Pause(GameObject.Find("wheel(10)"));
		iTween.Pause(GameObject.Find("wheel(11)"));
		iTween.Pause(GameObject.Find("wheel(12)"));
		iTween.Pause(GameObject.Find("wheel(13)"));
		iTween.Pause(GameObject.Find("wheel(14)"));
		iTween.Pause(GameObject.Find("wheel(15)"));
		iTween.Pause(GameObject.Find("wheel(16)"));
		iTween.Pause(GameObject.Find("wheel(17)"));
		iTween.Pause(GameObject.Find("wheel(18)"));
	}
}
