/*
 * Runs the next scripted scene: after the panel intro, the belt carries the bowl to a grinding
 * station, then a color station, and then shows a next button. granding_on grows mixture-layer
 * while shrinking honey_wax and pigment_bowl. granding_off lifts the machine, moves the belt and
 * slides round and round_2 into view. Round_circle turns those two and unlocks twelve piece
 * buttons, and change_color tints three layers from lipstic_color and unlocks On_btn. on_btn fills
 * the colored layers, off_btn empties one and moves the belt to its last stop. Glow_Grand_Machine
 * is shown while the grinding machine waits for input.
 */
using UnityEngine;
using System.Collections;

public class Adding_color : MonoBehaviour
{
	/// <summary>
	/// Every grinding step calls SetActive on this object, so it must be assigned in the Inspector.
	/// </summary>
	public GameObject Glow_Grand_Machine;
	/// <summary>
	/// change_color indexes this with a 1-based argument, reading entry a-1, so it needs at least
	/// as many entries as the largest value passed.
	/// </summary>
	public Color32[] lipstic_color;
	IEnumerator Start ()
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BannerBottom);

		{// Tween for moving panel attached with class to its position

			iTween.MoveTo (GameObject.Find ("3"), iTween.Hash ("y", 1.2f, "time", 2f, "easetype", iTween.EaseType.linear));
		}
		// As in the earlier scene, this is 2 seconds of descent plus 2 seconds on screen before
		// the panel rises again.
		yield return new WaitForSeconds (4);
		
		{	// Move panel up again
			iTween.MoveTo (GameObject.Find ("3"), iTween.Hash ("y", 4.62f, "time", 2f, "easetype", iTween.EaseType.linear));
		}
		
		yield return new WaitForSeconds (2f);
		
		// The bowl must be parented to table_top_line before the belt moves, or it stays behind.
		GameObject.Find ("bowl").transform.parent = GameObject.Find ("table_top_line").transform;
		
		for (int i = 1; i<=18; i++) {// Rotating the wheel
			iTween.RotateBy (GameObject.Find ("wheel(" + i + ")"), iTween.Hash ("z", -360, "speed", 200f, "easetype", iTween.EaseType.linear));
		}
		
		//Objects pick up from left to right
		
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 3.45f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
		
		// This matches the 3 second belt move to x 3.45; then granding_machine descends to y 2.8
		// over another 3 seconds before any control unlocks.
		yield return new WaitForSeconds (3f);
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Stop ();
		
		iTween.MoveTo (GameObject.Find ("granding_machine"), iTween.Hash ("y", 2.8f, "time", 3f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (3f);

		// On, round and round_2 all become pressable at the same moment here.
		GameObject.Find ("On").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("round").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("round_2").GetComponent<tk2dButton> ().enabled = true;

		//Activate glowing on machine buttons after animation completes
		Glow_Grand_Machine.SetActive (true);
	}

	void Update () {
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			Application.LoadLevel (1);
		}
	}
	
	IEnumerator granding_on () 
	{
		// The glow is hidden while the machine runs and shown again once Off is usable.
		Glow_Grand_Machine.SetActive (false);
		
		GameObject.Find ("granding_machine").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("On").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("On").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("Off").GetComponent<SpriteRenderer> ().enabled = true;
		
		GameObject.Find ("granding-tool-1").GetComponent<Animator> ().enabled = true;
		
		GameObject.Find ("granding-tool-2").GetComponent<Animator> ().enabled = true;
		
		// All three scales run over the same 3 seconds, so mixture-layer fills exactly as
		// honey_wax and pigment_bowl empty.
		iTween.ScaleTo (GameObject.Find ("mixture-layer"), iTween.Hash ("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo (GameObject.Find ("honey_wax"), iTween.Hash ("y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		iTween.ScaleTo (GameObject.Find ("pigment_bowl"), iTween.Hash ("y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (3f);
		
		GameObject.Find ("Off").GetComponent<tk2dButton> ().enabled = true;
		Glow_Grand_Machine.SetActive (true);
	}
	
	IEnumerator granding_off () 
	{
		Glow_Grand_Machine.SetActive (false);
		
		GameObject.Find ("granding_machine").GetComponent<AudioSource> ().Stop ();

		GameObject.Find ("Off").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("Off").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("On").GetComponent<SpriteRenderer> ().enabled = true;
		
		// Only the animators stop here; the scales set in granding_on stay as they are.
		GameObject.Find ("mixture-layer").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find ("granding-tool-1").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find ("granding-tool-2").GetComponent<Animator> ().enabled = false;
		
		// The machine rises to y 3.88 over 3 seconds, and only after that does the belt move to x
		// 8.53.
		iTween.MoveTo (GameObject.Find ("granding_machine"), iTween.Hash ("y", 3.88f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (3);
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Play ();
		
		for (int i = 1; i<=18; i++) {
			iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
		}
		
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 8.53f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
		
		yield return new WaitForSeconds (3);
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Stop ();
		
		// round and round_2 slide in to about y -2.6 over 1 second; change_color sends them back
		// out to about y -5.1.
		iTween.MoveTo (GameObject.Find ("round"), iTween.Hash ("x", -4.13, "y", -2.63, "time", 1f, "easetype", iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("round_2"), iTween.Hash ("x", 4.29, "y", -2.75, "time", 1f, "easetype", iTween.EaseType.linear));
	}
	
	IEnumerator on_btn () 
	{
		GameObject.Find ("color_machine").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("On_btn").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find ("On_btn").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("On_btn").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("Off_btn").GetComponent<SpriteRenderer> ().enabled = true;
		
		// The sequence runs Animated-layer to 0.7 y scale, then red_color, then red_layer after
		// half a second more, for 1 + 0.5 + 3 = 4.5 seconds before Off_btn opens.
		iTween.ScaleTo (GameObject.Find ("Animated-layer"), iTween.Hash ("y", 0.7f, "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1f);
		
		iTween.ScaleTo (GameObject.Find ("red_color"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (0.5f);
		
		iTween.ScaleTo (GameObject.Find ("red_layer"), iTween.Hash ("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (3f);
		
		GameObject.Find ("Off_btn").GetComponent<Animator> ().enabled = true;
		
		GameObject.Find ("Off_btn").GetComponent<tk2dButton> ().enabled = true;
	}
	
	IEnumerator off_btn () 
	{
		GameObject.Find ("color_machine").GetComponent<AudioSource> ().Stop ();

		GameObject.Find ("Off_btn").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find ("Off_btn").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("Off_btn").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("On_btn").GetComponent<SpriteRenderer> ().enabled = true;
		
		// Animated-layer shrinks back to y 0 before the belt moves to its last stop at x 13.45.
		iTween.ScaleTo (GameObject.Find ("Animated-layer"), iTween.Hash ("y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1f);
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Play ();
		
		for (int i = 1; i<=18; i++) {
			iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
		}
		
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 13.45f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
		
		yield return new WaitForSeconds (2f);
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Stop ();
		
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", -2.66f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds (2f);
		
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}
	
	void Round_circle () 
	{
	
		// Both round buttons are disabled first so they can't be pressed again. Then piece_1 to
		// piece_12 are unlocked and both rounds turn -180 degrees at speed 50.
		GameObject.Find ("round").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("round_2").GetComponent<tk2dButton> ().enabled = false;
		
		for (int i = 1; i<=12; i++) {
			GameObject.Find ("piece_" + i).GetComponent<tk2dButton> ().enabled = true;
		}
		
		iTween.RotateBy (GameObject.Find ("round"), iTween.Hash ("z", -180, "speed", 50f, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find ("round_2"), iTween.Hash ("z", -180, "speed", 50f, "easetype", iTween.EaseType.linear));
	}
	
	void change_color (int a) 
	{
		// a is 1-based: a = 3 stores 3 in sample_color and tints with lipstic_color[2]. a must lie
		// between 1 and the array length.
		GameManager.Instance.sample_color = a;

		GameObject.Find ("Animated-layer").GetComponent<SpriteRenderer> ().color = lipstic_color [a - 1];

		GameObject.Find ("red_color").GetComponent<SpriteRenderer> ().color = lipstic_color [a - 1];

		GameObject.Find ("red_layer").GetComponent<SpriteRenderer> ().color = lipstic_color [a - 1];

		GameObject.Find ("On_btn").GetComponent<Animator> ().enabled = true;
		
		GameObject.Find ("On_btn").GetComponent<tk2dButton> ().enabled = true;
		
		// Moving both rounds back out to about y -5.1 undoes their slide-in from granding_off.
		iTween.MoveTo (GameObject.Find ("round"), iTween.Hash ("x", -5.63f, "y", -5.12f, "time", 1f, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo (GameObject.Find ("round_2"), iTween.Hash ("x", 6.71f, "y", -5.08f, "time", 1f, "easetype", iTween.EaseType.linear));
	}
	
	void Next_Scene () 
	{
	
		GameObject.Find ("next").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		
		// SceneNumber is set before LoadLevel, so it holds 4 when the LoadingScene scene loads.
		LoadingScene.SceneNumber = 4;
		
		Application.LoadLevel ("LoadingScene");
	}
	
	/// <summary>
	/// iTween calls this by name when each belt move finishes. It must list the same wheel(1) to
	/// wheel(18) names that the Resume loops use.
	/// </summary>
	void stopWheel ()
	{// stoping Wheel rotation
		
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
