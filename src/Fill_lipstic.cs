/*
 * Runs a timed conveyor sequence in which each step is a coroutine that starts iTween moves and
 * then waits as long as they take. Start brings the four moulds onto the conveyor, skins them and
 * the lipsticks in the chosen colour, and unlocks the first button. Each handler turns its own
 * button off, plays its step, then enables the next button. The chain runs filling on, filling
 * off, capping on, capping off, then next. Every conveyor move either calls stopWheel when it
 * ends, or is preceded by a Resume of all 18 wheels, so the wheels turn only while the table
 * moves.
 */
using UnityEngine;
using System.Collections;

public class Fill_lipstic : MonoBehaviour {
public Color32[] lipstic_color;
	/// <summary>
	/// The mould, cap and lipstick sprite arrays are all indexed by
	/// GameManager.Instance.sample_color - 1, so sample_color 1 picks element 0, and each array
	/// needs at least sample_color entries.
	/// </summary>
	public Sprite[] lipstics_mould;
	public Sprite[] lipstics_cap;
	public Sprite[] lipstics;
	/// <summary>
	/// Counts the caps already placed by OnCap_machine, from 0 to 3.
	/// </summary>
	int caps_placed;
	IEnumerator Start() 
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		// Object "4" moves down for 2 s, and the 4 s wait covers that move plus a 2 s hold before
		// it goes back up.
		iTween.MoveTo(GameObject.Find("4"),  iTween.Hash("y",1.20f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(4);
		iTween.MoveTo(GameObject.Find("4"),  iTween.Hash("y",4.62f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		// The moulds are parented to table_top_line first, so every later move of that object
		// carries all four along.
		GameObject.Find("Mould").transform.parent = GameObject.Find("table_top_line").transform;
		GameObject.Find("Mould_2").transform.parent = GameObject.Find("table_top_line").transform;
		GameObject.Find("Mould_3").transform.parent = GameObject.Find("table_top_line").transform;
		GameObject.Find("Mould_4").transform.parent = GameObject.Find("table_top_line").transform;
		
		// Starts one -360 degree rotation on each of wheel(1)…wheel(18); later code only pauses
		// and resumes these tweens instead of creating new ones.
		for(int i =1;i<=18;i++)
		{
			iTween.RotateBy(GameObject.Find("wheel("+i+")"), iTween.Hash("z",-360,"speed",200f,"easetype",iTween.EaseType.linear));
		}
		GameObject.Find("Mould").GetComponent<SpriteRenderer>().sprite = lipstics_mould[GameManager.Instance.sample_color - 1];
		GameObject.Find("Mould_2").GetComponent<SpriteRenderer>().sprite = lipstics_mould[GameManager.Instance.sample_color - 1];
		GameObject.Find("Mould_3").GetComponent<SpriteRenderer>().sprite = lipstics_mould[GameManager.Instance.sample_color - 1];
		GameObject.Find("Mould_4").GetComponent<SpriteRenderer>().sprite = lipstics_mould[GameManager.Instance.sample_color - 1];
		GameObject.Find("lipstic").GetComponent<SpriteRenderer>().sprite = lipstics[GameManager.Instance.sample_color - 1];
		GameObject.Find("lipstic_2").GetComponent<SpriteRenderer>().sprite = lipstics[GameManager.Instance.sample_color - 1];
		GameObject.Find("lipstic_3").GetComponent<SpriteRenderer>().sprite = lipstics[GameManager.Instance.sample_color - 1];
		GameObject.Find("lipstic_4").GetComponent<SpriteRenderer>().sprite = lipstics[GameManager.Instance.sample_color - 1];
		
		// When this 2 s move finishes, iTween calls stopWheel on this object, which pauses the
		// wheel spins at the same moment the conveyor stops.
		iTween.MoveTo(GameObject.Find("table_top_line"),  iTween.Hash("x",3.15f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",gameObject));
		yield return new WaitForSeconds(2);
		// The table sound is stopped only after the move's 2 s, so it plays for the whole conveyor
		// run.
		GameObject.Find("table").GetComponent<AudioSource>().Stop();
		
		// On_btn is unlocked only now, after the conveyor has stopped under the filler.
		GameObject.Find("On_btn").GetComponent<Animator>().enabled = true;
		GameObject.Find("On_btn").GetComponent<tk2dButton>().enabled = true;
	}
	#region OnMouse_1
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	}
	IEnumerator On_button()
	{
		GameObject.Find("fiiling-machine").GetComponent<AudioSource>().Play();
		// The On button is disabled and hidden first and the Off sprite is shown, so the sequence
		// cannot be re-entered from this button while it runs.
		GameObject.Find("On_btn").GetComponent<Animator>().enabled = false;
		GameObject.Find("On_btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("On_btn").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("Off_btn").GetComponent<SpriteRenderer>().enabled = true;
		// One fill cycle lowers the filler to y 2.35 in 0.2 s, scales the lipstick to y 0.8, then
		// raises the filler back to 3.04, waiting 0.2 s after each step.
		iTween.MoveTo(GameObject.Find("fiiling-machine"),  iTween.Hash("y",2.35f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
		iTween.ScaleTo(GameObject.Find("lipstic"),  iTween.Hash("y",0.8f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
		iTween.MoveTo(GameObject.Find("fiiling-machine"),  iTween.Hash("y",3.04f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
	
		// The wheels were paused by stopWheel at the end of the last conveyor move, and must be
		// resumed before the next move or they would stay still.
		for(int i =1;i<=18;i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
		}
	
		// Each advance moves the table about 0.65 to 0.69 units (3.15 to 3.8, 4.49, 5.12). The
		// fill order is lipstic, lipstic_4, lipstic_3, lipstic_2.
		iTween.MoveTo(GameObject.Find("table_top_line"),  iTween.Hash("x",3.8f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",gameObject));
		yield return new WaitForSeconds(1);	
		
		iTween.MoveTo(GameObject.Find("fiiling-machine"),  iTween.Hash("y",2.35f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
		iTween.ScaleTo(GameObject.Find("lipstic_4"),  iTween.Hash("y",0.8f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
		iTween.MoveTo(GameObject.Find("fiiling-machine"),  iTween.Hash("y",3.04f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
	
		for(int i =1;i<=18;i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
		}
	
		iTween.MoveTo(GameObject.Find("table_top_line"),  iTween.Hash("x",4.49f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",gameObject));
		yield return new WaitForSeconds(1);
		
		iTween.MoveTo(GameObject.Find("fiiling-machine"),  iTween.Hash("y",2.35f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
		iTween.ScaleTo(GameObject.Find("lipstic_3"),  iTween.Hash("y",0.8f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
		iTween.MoveTo(GameObject.Find("fiiling-machine"),  iTween.Hash("y",3.04f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
	
		for(int i =1;i<=18;i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
		}
	
		iTween.MoveTo(GameObject.Find("table_top_line"),  iTween.Hash("x",5.12f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",gameObject));
		yield return new WaitForSeconds(1);
		
		iTween.MoveTo(GameObject.Find("fiiling-machine"),  iTween.Hash("y",2.35f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
		iTween.ScaleTo(GameObject.Find("lipstic_2"),  iTween.Hash("y",0.8f,"time",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(.2f);
		iTween.MoveTo(GameObject.Find("fiiling-machine"),  iTween.Hash("y",3.04f,"time",0.2f,"easetype",iTween.EaseType.linear));
		// No wait follows this last raise, so Off_btn becomes active while the filler is still
		// rising.
		GameObject.Find("Off_btn").GetComponent<Animator>().enabled = true;
		GameObject.Find("Off_btn").GetComponent<tk2dButton>().enabled = true;

	}
	/// <summary>
	/// Parks the filler higher, at y 3.76, and carries the filled moulds on to the capping station.
	/// It then skins the caps and unlocks the capping button.
	/// </summary>
	IEnumerator off_button()
	{
		GameObject.Find("fiiling-machine").GetComponent<AudioSource>().Stop();
		GameObject.Find("Off_btn").GetComponent<Animator>().enabled = false;
		GameObject.Find("Off_btn").GetComponent<tk2dButton>().enabled = false;
		// Unlike the other handlers, this one keeps its own Off sprite visible and hides the On
		// sprite instead.
		GameObject.Find("Off_btn").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("On_btn").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("fiiling-machine"),  iTween.Hash("y",3.76f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("table").GetComponent<AudioSource>().Play();
		
		for(int i =1;i<=18;i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
		}	
		
		// This 3 s run from x 5.12 to 7.81 is the longest conveyor move, and the 3 s wait matches
		// it so the table sound stops as the move ends.
		iTween.MoveTo(GameObject.Find("table_top_line"),  iTween.Hash("x",7.81f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",gameObject));
		yield return new WaitForSeconds(3);
		GameObject.Find("table").GetComponent<AudioSource>().Stop();
		// The caps get their colour only here, once the moulds have reached the capping machine.
		GameObject.Find("cap").GetComponent<SpriteRenderer>().sprite = lipstics_cap[GameManager.Instance.sample_color - 1];
		GameObject.Find("cap_2").GetComponent<SpriteRenderer>().sprite = lipstics_cap[GameManager.Instance.sample_color - 1];
		GameObject.Find("cap_3").GetComponent<SpriteRenderer>().sprite = lipstics_cap[GameManager.Instance.sample_color - 1];
		GameObject.Find("cap_4").GetComponent<SpriteRenderer>().sprite = lipstics_cap[GameManager.Instance.sample_color - 1];
		GameObject.Find("On1").GetComponent<Animator>().enabled = true;
		GameObject.Find("On1").GetComponent<tk2dButton>().enabled = true;
					}
	#endregion
	#region OnMouse_2
	/// <summary>
	/// Places one cap per block by lowering the nozzle, scaling the cap to y 1 and reparenting it
	/// to Mould, then lifting the nozzle back to 1.6.
	/// </summary>
	IEnumerator OnCap_machine()
	{
		// These are separate ifs rather than else-ifs, and each of the first three ends with
		// caps_placed+=1. A single call that starts at caps_placed 0 therefore runs all four blocks
		// in turn, and caps_placed stays at 3 afterwards.
		if(caps_placed==0)
		{
		GameObject.Find("On1").GetComponent<Animator>().enabled = false;
		GameObject.Find("On1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("On1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("off1").GetComponent<SpriteRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find("nozel"),  iTween.Hash("y",1.15f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("cap_machine").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("cap"),  iTween.Hash("y",1f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		// Reparenting the cap to Mould makes it ride with the conveyor, because Mould is itself a
		// child of table_top_line.
		GameObject.Find("cap").transform.parent =GameObject.Find ("Mould").transform;
		iTween.MoveTo(GameObject.Find("nozel"),  iTween.Hash("y",1.6f,"time",1f,"easetype",iTween.EaseType.linear));
		caps_placed+=1;
		}
		if(caps_placed==1)
		{
		// This table move and the nozzle drop start together and both last 1 s, so the next cap
		// lines up as the nozzle arrives. No oncomplete is set here, so stopWheel is not called.
		iTween.MoveTo(GameObject.Find("table_top_line"),  iTween.Hash("x",8.45f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("nozel"),  iTween.Hash("y",1.15f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("cap_machine").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("cap_2"),  iTween.Hash("y",1f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("cap_2").transform.parent =GameObject.Find ("Mould").transform;
		iTween.MoveTo(GameObject.Find("nozel"),  iTween.Hash("y",1.6f,"time",1f,"easetype",iTween.EaseType.linear));
		caps_placed+=1;
		}
		if(caps_placed==2)
		{
		iTween.MoveTo(GameObject.Find("table_top_line"),  iTween.Hash("x",9.15f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("nozel"),  iTween.Hash("y",1.15f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("cap_machine").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("cap_3"),  iTween.Hash("y",1f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("cap_3").transform.parent =GameObject.Find ("Mould").transform;
		iTween.MoveTo(GameObject.Find("nozel"),  iTween.Hash("y",1.6f,"time",1f,"easetype",iTween.EaseType.linear));
		caps_placed+=1;
		}
		if(caps_placed==3)
		{
		iTween.MoveTo(GameObject.Find("table_top_line"),  iTween.Hash("x",9.8f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("nozel"),  iTween.Hash("y",1.15f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("cap_machine").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("cap_4"),  iTween.Hash("y",1f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("cap_4").transform.parent = GameObject.Find ("Mould").transform;
		iTween.MoveTo(GameObject.Find("nozel"),  iTween.Hash("y",1.6f,"time",1f,"easetype",iTween.EaseType.linear));
		// off1 is unlocked only after the fourth cap has been placed.
		GameObject.Find("off1").GetComponent<Animator>().enabled = true;
		GameObject.Find("off1").GetComponent<tk2dButton>().enabled = true;
		}
		
	}
	/// <summary>
	/// Raises the capping machine, resumes the wheels and sends the capped moulds off the table,
	/// then drops the next button into view.
	/// </summary>
	IEnumerator OffCap_Machine()
	{
		GameObject.Find("cap_machine").GetComponent<AudioSource>().Stop();
		GameObject.Find("off1").GetComponent<Animator>().enabled = false;
		GameObject.Find("off1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("off1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("On1").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("cap").transform.parent = GameObject.Find ("Mould").transform;
		iTween.MoveTo(GameObject.Find("cap_machine"),  iTween.Hash("y",2.85f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("table").GetComponent<AudioSource>().Play();
		for(int i =1;i<=18;i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
		}	
		// Moves the table from 9.8 to 14.28 over 2 s, with stopWheel called again when it ends.
		iTween.MoveTo(GameObject.Find("table_top_line"),  iTween.Hash("x",14.28f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",gameObject));
		yield return new WaitForSeconds(2);
		GameObject.Find("table").GetComponent<AudioSource>().Stop();
		// The next button drops to y -2.66 with a bouncing ease, which makes Next_Scene reachable.
		iTween.MoveTo(GameObject.Find("next"),  iTween.Hash("y",-2.66f,"time",2f,"easetype",iTween.EaseType.easeOutBounce));
	}
	#endregion
	void Next_Scene()
	{
		// Disables the next button's animation and input before the scene changes.
		GameObject.Find("next").GetComponent<Animator>().enabled = false;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		// The static target scene number is assigned before LoadingScene is loaded.
		LoadingScene.SceneNumber = 5;
		Application.LoadLevel("LoadingScene");
	}
	
	/// <summary>
	/// Called as the oncomplete target of the conveyor moves. It pauses each wheel's rotation tween
	/// by name, and the matching Resume loops start them again.
	/// </summary>
	void stopWheel(){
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
