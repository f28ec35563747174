/*
 * Drives a packing scene: after a short intro and a banner ad, each tap sends the next of eight
 * items along a conveyor of 18 wheels, and a final step closes the box, carries it off and brings
 * in a next button that leaves for another scene. Start runs once as a coroutine. On_Screen reads
 * and raises item_index, the only state its steps share. Each item move in On_Screen names
 * stopWheel as its iTween completion callback, so the wheels spin only while an item travels. The
 * wheel tweens are created once in step 0 and later steps resume them rather than recreate them,
 * so the steps must run in order.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class Main_Packing : MonoBehaviour
{
	/// <summary>
	/// Index of the next item to send, from 0 to 8; each step of On_Screen raises it by one after
	/// its item has arrived, and at 8 no branch matches.
	/// </summary>
	private int item_index = 0;
	/// <summary>
	/// Shown after each item arrives; this class only ever sets it active.
	/// </summary>
	public GameObject indicator;
	/// <summary>
	/// Shown once all eight items are placed and hidden again in Close_Box.
	/// </summary>
	public GameObject box_indicator;
	/// <summary>
	/// Turned off in Close_Box as the box drops.
	/// </summary>
	public GameObject chain;
	/// <summary>
	/// Runs as a coroutine: slides the object named 10 down, holds it, slides it back, then starts
	/// the Things_screen animator.
	/// </summary>
	IEnumerator Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopRight);
		iTween.MoveTo(GameObject.Find("10"), 
		              iTween.Hash("y", 1.2f, "time", 2f, 
		            "easetype", iTween.EaseType.linear));
		// Waits 4 s: 2 s for the move above to finish plus 2 s resting at y 1.2 before it slides
		// back.
		yield return new WaitForSeconds(4);
		iTween.MoveTo(GameObject.Find("10"), 
		              iTween.Hash("y", 4.62f, "time", 2f, 
		            "easetype", iTween.EaseType.linear));
		// Waits out the 2 s return move, so the Things_screen animator only starts once the intro
		// object is back at y 4.62.
		yield return new WaitForSeconds(2);
		GameObject.Find("Things_screen").GetComponent<Animator>().enabled = true;
		
		
	}
	
	
	
	
	void Update()
	{
		// Checked every frame, so Escape loads build index 1 at any moment, even while a coroutine
		// is mid-step.
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Each tap on Things_screen advances one item: item_index selects which object rides the
	/// conveyor (0..5 moulds, 6 mascara, 7 face-powder), and item_index only grows, so taps after
	/// the eighth do nothing here.
	/// </summary>
	IEnumerator On_Screen()
	{
		if(item_index == 0)
		{
			// Animator and button are turned off for the whole 7 seconds of this step so another
			// tap cannot start a second coroutine before item_index is incremented.
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = false;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			// Only this first step creates the wheel tweens: each of wheel(1) to wheel(18) gets an
			// endless linear -360 degree z rotation at speed 200. Later steps only resume these
			// tweens, so if step 0 never ran the wheels would stay still.
			for(int wheel = 1; wheel <= 18; wheel++)
			{
				iTween.RotateBy(GameObject.Find("wheel("+wheel+")"),iTween.Hash("z", -360, "speed", 200f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			}
			// Slides the item to x -2.54 in 3 s; on completion iTween calls stopWheel on this
			// object, pausing all wheels as the item stops.
			iTween.MoveTo(GameObject.Find("mould-1"), iTween.Hash("x", -2.54f, "time", 3f,
			                                                    "easetype", iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			// Matches the 3 s move, so the table sound stops at about the moment stopWheel pauses
			// the wheels.
			yield return new WaitForSeconds(3);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			indicator.SetActive(true);
			// Raised only after arrival while the button is still off, so the next tap sees the
			// new value.
			item_index++;
			// 4 s more before the screen's animator and button come back, making 7 s per item in
			// all.
			yield return new WaitForSeconds(4);
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = true;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = true;
			
		}
		else if(item_index == 1)
		{
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = false;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int wheel = 1; wheel <= 18; wheel++)
			{
				// Resumes the looping tweens that stopWheel paused at the end of the previous
				// step.
				iTween.Resume(GameObject.Find("wheel("+wheel+")"));
			}
			iTween.MoveTo(GameObject.Find("mould-2"), iTween.Hash("x", -2.54f, "time", 3f,
			                                                    "easetype", iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			
			yield return new WaitForSeconds(3);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			indicator.SetActive(true);
			item_index++;
			yield return new WaitForSeconds(4);
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = true;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = true;
		}
		
		else if(item_index == 2)
		{
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = false;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int wheel = 1; wheel <= 18; wheel++)
			{
				iTween.Resume(GameObject.Find("wheel("+wheel+")"));
			}
			iTween.MoveTo(GameObject.Find("mould-3"), iTween.Hash("x", -2.54f, "time", 3f,
			                                                    "easetype", iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			
			yield return new WaitForSeconds(3);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			indicator.SetActive(true);
			item_index++;
			yield return new WaitForSeconds(4);
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = true;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = true;
		}
		
		else if(item_index == 3)
		{
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = false;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int wheel = 1; wheel <= 18; wheel++)
			{
				iTween.Resume(GameObject.Find("wheel("+wheel+")"));
			}
			iTween.MoveTo(GameObject.Find("mould-4"), iTween.Hash("x", -2.54f, "time", 3f,
			                                                    "easetype", iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			
			yield return new WaitForSeconds(3);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			indicator.SetActive(true);
			item_index++;
			yield return new WaitForSeconds(4);
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = true;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = true;
		}
		
		else if(item_index == 4)
		{
			
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = false;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int wheel = 1; wheel <= 18; wheel++)
			{
				iTween.Resume(GameObject.Find("wheel("+wheel+")"));
			}
			iTween.MoveTo(GameObject.Find("mould-5"), iTween.Hash("x", -2.54f, "time", 3f,
			                                                    "easetype", iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			
			yield return new WaitForSeconds(3);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			indicator.SetActive(true);
			item_index++;
			yield return new WaitForSeconds(4);
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = true;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = true;
		}
		
		else if(item_index == 5)
		{
			
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = false;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int wheel = 1; wheel <= 18; wheel++)
			{
				iTween.Resume(GameObject.Find("wheel("+wheel+")"));
			}
			iTween.MoveTo(GameObject.Find("mould-6"), iTween.Hash("x", -2.54f, "time", 3f,
			                                                    "easetype", iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			
			yield return new WaitForSeconds(3);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			indicator.SetActive(true);
			item_index++;
			yield return new WaitForSeconds(4);
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = true;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = true;
		}
		
		else if(item_index == 6)
		{
			
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = false;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int wheel = 1; wheel <= 18; wheel++)
			{
				iTween.Resume(GameObject.Find("wheel("+wheel+")"));
			}
			// Steps 6 and 7 repeat the mould steps with the mascara and face-powder objects.
			iTween.MoveTo(GameObject.Find("mascara"), iTween.Hash("x", -2.54f, "time", 3f,
			                                                    "easetype", iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			
			yield return new WaitForSeconds(3);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			indicator.SetActive(true);
			item_index++;
			yield return new WaitForSeconds(4);
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = true;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = true;
		}
		
		else if(item_index == 7)
		{
			
			GameObject.Find("Things_screen").GetComponent<Animator>().enabled = false;
			GameObject.Find("Things_screen").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int wheel = 1; wheel <= 18; wheel++)
			{
				iTween.Resume(GameObject.Find("wheel("+wheel+")"));
			}
			iTween.MoveTo(GameObject.Find("face-powder"), iTween.Hash("x", -2.54f, "time", 3f,
			                                                    "easetype", iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			
			yield return new WaitForSeconds(3);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			indicator.SetActive(true);
			// Reaches 8 here, which no branch handles, so any later run of On_Screen does nothing.
			item_index++;
			yield return new WaitForSeconds(4);
			// Instead of re-enabling Things_screen, the last step turns off its collider and hands
			// over to the upper-lock by lighting box_indicator and the lock's animator and button.
			GameObject.Find("Things_screen").GetComponent<BoxCollider>().enabled = false;
			box_indicator.SetActive(true);
			GameObject.Find("upper-lock").GetComponent<Animator>().enabled = true;
			GameObject.Find("upper-lock").GetComponent<tk2dButton>().enabled = true;
			
			
			
		}
		
	}
	
	/// <summary>
	/// Closes and sends off the box: hides the screen, lock, cap and mascara sprites, shows the
	/// closed-box sprite, moves all eight items under box, then drops the box, runs it off to the
	/// right on the conveyor and drops in the next button.
	/// </summary>
	IEnumerator Close_Box()
	{
		
		GameObject.Find("Things_screen").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("upper-lock").GetComponent<Animator>().enabled = false;
		GameObject.Find("upper-lock").GetComponent<tk2dButton>().enabled = false;
		
		box_indicator.SetActive(false);
		GameObject.Find("upper-lock").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("box-cap").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("mascara").GetComponent<SpriteRenderer>().enabled = false;
		
		
		GameObject.Find("close_box").GetComponent<SpriteRenderer>().enabled = true;
		
		// Setting transform.parent keeps each item's world position, so the items stay in place
		// and from here move with box in the tweens below.
		GameObject.Find("mould-1").transform.parent = GameObject.Find("box").transform;
		GameObject.Find("mould-2").transform.parent = GameObject.Find("box").transform;
		GameObject.Find("mould-3").transform.parent = GameObject.Find("box").transform;
		GameObject.Find("mould-4").transform.parent = GameObject.Find("box").transform;
		GameObject.Find("mould-5").transform.parent = GameObject.Find("box").transform;
		GameObject.Find("mould-6").transform.parent = GameObject.Find("box").transform;
		GameObject.Find("mascara").transform.parent = GameObject.Find("box").transform;
		GameObject.Find("face-powder").transform.parent = GameObject.Find("box").transform;
		
		// Drops the box to y -1.5 in 1 s; the 1 s wait below lets it land before the sideways move
		// starts.
		iTween.MoveTo(GameObject.Find("box"), iTween.Hash("y", -1.5f, "time", 1f,
		                                                  "easetype", iTween.EaseType.linear));
		
		
		chain.SetActive(false);
		
		
		
		yield return new WaitForSeconds(1);
		
		GameObject.Find("table").GetComponent<AudioSource>().Play();
		// Resumes the wheels that were paused after the last item, while the box rides for 2 s to
		// x 6.7.
		for(int i = 1; i <= 18; i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
		}
		iTween.MoveTo(GameObject.Find("box"), iTween.Hash("x", 6.7f, "time", 2f,
		                                                  "easetype", iTween.EaseType.linear));
		
		// Matches the 2 s ride, so the table sound stops as the box reaches x 6.7.
		yield return new WaitForSeconds(2);
		GameObject.Find("table").GetComponent<AudioSource>().Stop();
		// Bounces the next button down to y -2.66 in 2 s; its animator starts only after this
		// move, when the wait ends.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", -2.66f, "time", 2f,
		                                                   "easetype", iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds(2);
		GameObject.Find("next").GetComponent<Animator>().enabled = true;
	}
	
	/// <summary>
	/// Disables the next button first so a second tap cannot load twice, then stores 11 in the
	/// static LoadingScene.SceneNumber before loading the scene named LoadingScene.
	/// </summary>
	void Next_Scene()
	{
		GameObject.Find("next").GetComponent<Animator>().enabled = false;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		LoadingScene.SceneNumber = 11;
		Application.LoadLevel("LoadingScene");
	}
	
	
	
	/// <summary>
	/// Completion callback of every item move in On_Screen. Pausing rather than stopping keeps each
	/// wheel's looping tween alive so the next step can resume it; the names here must match the
	/// wheel(n) objects used in the resume loops.
	/// </summary>
	void stopWheel()
	{
		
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
