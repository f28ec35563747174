/*
 * Runs one scene's scripted sequence with iTween tweens, sounds and particles. A panel drops in
 * and leaves, then table_top_line carries the bowl rightward past oil, honey and pigment stations,
 * and finally a next button appears. Each step disables its own trigger button, waits out its
 * tween durations, and then enables the button for the following step. Those buttons set the
 * order: oil_button, on_button, off_button, machine_wheel, then Next_Scene. Every belt move
 * resumes the 18 wheel tweens and names stopWheel as its oncomplete callback, which pauses them
 * again when the belt halts.
 */
using UnityEngine;
using System.Collections;

public class Add_ingrediants : MonoBehaviour
{
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the waits below pace the intro without
	/// blocking frames.
	/// </summary>
	IEnumerator Start ()
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BannerTop);
		{// Tween for moving panel attached with class to its position

			iTween.MoveTo (GameObject.Find ("2"), iTween.Hash ("y", 1.2f, "time", 2f, "easetype", iTween.EaseType.linear));
		}
		// The 4 second wait covers the 2 second descent plus 2 seconds on screen at y 1.2, before
		// the panel returns to y 4.62.
		yield return new WaitForSeconds (4);
		
		{	// Move panel up again
			iTween.MoveTo (GameObject.Find ("2"), iTween.Hash ("y", 4.62f, "time", 2f, "easetype", iTween.EaseType.linear));
		}
		
		yield return new WaitForSeconds (2f);
		
		// Parenting the bowl to table_top_line makes it ride along with every later x move of that
		// object, so this must happen before the first belt move.
		GameObject.Find ("bowl").transform.parent = GameObject.Find ("table_top_line").transform;
		
		// The loop builds the names wheel(1) to wheel(18), the same set stopWheel pauses, and
		// gives each a -360 degree z turn at speed 200.
		for (int i = 1; i<=18; i++) {// Rotating the wheel
			iTween.RotateBy (GameObject.Find ("wheel(" + i + ")"), iTween.Hash ("z", -360, "speed", 200f, "easetype", iTween.EaseType.linear));
		}
		
		//Objects pick up from left to right
		
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 5.07, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
		
		// This 3 second wait equals the belt tween time, so the table sound stops as the belt
		// reaches x 5.07 and stopWheel fires.
		yield return new WaitForSeconds (3f);
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Stop ();
		
		// Enabling tab_1's button and animator opens the oil step, and oil_button switches both
		// off before doing anything else.
		GameObject.Find ("tab_1").GetComponent<tk2dButton> ().enabled = true;
		
		GameObject.Find ("tab_1").GetComponent<Animator> ().enabled = true;
	}

	void Update ()
	{
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			// This loads by build index 1, unlike Next_Scene, which goes through the LoadingScene
			// scene by name.
			Application.LoadLevel (1);
		}
	}
	
	IEnumerator oil_button ()
	{
		
		GameObject.Find ("oil_machine").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("tab_1").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("tab_1").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find ("oil_particle").GetComponent<ParticleSystem> ().Play ();// Play particle while the oil tool is moving 
		
		// The short delay lets the oil particles start before oil-in-boul grows to full scale over
		// 3 seconds.
		yield return new WaitForSeconds (0.2f);
		
		iTween.ScaleTo (GameObject.Find ("oil-in-boul"), iTween.Hash ("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (3f);
		
		GameObject.Find ("oil_particle").GetComponent<ParticleSystem> ().Stop ();// Stop the oil particle when move down
		
		GameObject.Find ("oil_machine").GetComponent<AudioSource> ().Stop ();
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Play ();
		
		// Resume continues the paused wheel tweens rather than creating new ones, so the wheels
		// turn only while the belt moves.
		for (int i = 1; i<=18; i++) {
			iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
		}
		
		// The belt stop x values rise step by step (5.07, 6.84, 10, 13.65); changing one moves
		// where the bowl halts under a machine.
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 6.84, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
		
		yield return new WaitForSeconds (2f);
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Stop ();
		
		// honey_machine descends to y 2.3 here and goes back up to y 5.67 in off_button.
		iTween.MoveTo (GameObject.Find ("honey_machine"), iTween.Hash ("y", 2.3f, "time", 2f, "easetype", iTween.EaseType.linear));
		
		GameObject.Find ("On_button").GetComponent<tk2dButton> ().enabled = true;
		
		GameObject.Find ("On_button").GetComponent<Animator> ().enabled = true;
	}
	
	IEnumerator off_button ()
	{
		
		GameObject.Find ("honey_machine").GetComponent<AudioSource> ().Stop ();
		
		GameObject.Find ("Off_button").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find ("Off_button").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("Off_button").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("On_button").GetComponent<SpriteRenderer> ().enabled = true;
		
		// Shrinking honey_layer to y 0 reverses the fill from on_button, and the 3 second wait
		// lets it finish before the machine lifts.
		iTween.ScaleTo (GameObject.Find ("honey_layer"), iTween.Hash ("y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (3);
		
		iTween.MoveTo (GameObject.Find ("honey_machine"), iTween.Hash ("y", 5.67f, "time", 1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1);
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Play ();
		
		for (int i = 1; i<=18; i++) {
			iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
		}
		
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 10f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
		
		yield return new WaitForSeconds (2f);
		
		GameObject.Find ("table").GetComponent<AudioSource> ().Stop ();
		
		GameObject.Find ("machine_wheel").GetComponent<Animator> ().enabled = true;
		
		GameObject.Find ("machine_wheel").GetComponent<tk2dButton> ().enabled = true;
	}
	
	IEnumerator on_button () 
	{
	
		GameObject.Find ("honey_machine").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("On_button").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("On_button").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find ("On_button").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("Off_button").GetComponent<SpriteRenderer> ().enabled = true;
		
		// honey_layer and then honey_wax grow to y scale 1 for 3 seconds each, so Off_button
		// becomes usable only about 6 seconds after the press.
		iTween.ScaleTo (GameObject.Find ("honey_layer"), iTween.Hash ("y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (3f);
		
		iTween.ScaleTo (GameObject.Find ("honey_wax"), iTween.Hash ("y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (3f);
		
		GameObject.Find ("Off_button").GetComponent<Animator> ().enabled = true;
		
		GameObject.Find ("Off_button").GetComponent<tk2dButton> ().enabled = true;
	}
	
	/// <summary>
	/// The pigment fill runs 3 seconds; the 4 second wait leaves a margin before the machine sound and particles stop
	/// and the belt moves.
	/// </summary>
	IEnumerator machine_wheel ()
	{
		
		GameObject.Find ("machine_pigment").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("machine_wheel").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("machine_wheel").GetComponent<Animator> ().enabled = false;
		
		// RotateTo targets an absolute z angle of 400 degrees over half a second, rather than
		// rotating by an offset.
		iTween.RotateTo (GameObject.Find ("machine_wheel"), iTween.Hash ("z", 400f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		
		GameObject.Find ("pigment_particle").GetComponent<ParticleSystem> ().Play ();
		
		iTween.ScaleTo (GameObject.Find ("pigment_bowl"), iTween.Hash ("y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (4f);
		
		GameObject.Find ("machine_pigment").GetComponent<AudioSource> ().Stop ();
		
		GameObject.Find ("pigment_particle").GetComponent<ParticleSystem> ().Stop ();
		
		GameObject.Find ("table").GetComponent<AudioSource>().Play();
		
		for (int i = 1; i<=18; i++) {
			iTween.Resume (GameObject.Find ("wheel(" + i + ")"));
		}
		
		iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 13.65f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
		
		yield return new WaitForSeconds (2f);
		
		GameObject.Find ("table").GetComponent<AudioSource>().Stop();
		
		// next bounces into view at y -2.66, and its button is enabled only after the 2 second
		// drop.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", -2.66f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds (2f);
		
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
	}
	
	void Next_Scene () 
	{
	
		GameObject.Find ("next").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		
		// SceneNumber is set before LoadLevel, so it already holds 3 when the LoadingScene scene
		// loads.
		LoadingScene.SceneNumber = 3;
		
		Application.LoadLevel ("LoadingScene");
	}
	
	/// <summary>
	/// iTween calls this by name through each belt move's oncomplete. Pausing keeps the wheel
	/// tweens alive for the next Resume, and the names listed here must match the 1 to 18 loops.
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
