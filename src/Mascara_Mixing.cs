/*
 * Runs the mixing stage as a timed conveyor sequence. An intro object drops in and back out, then
 * the bowl is parented to table_top_line and carried from station to station at x 3.92, 7.38,
 * 10.52 and 13.80. Each coroutine disables the control that was pressed and ends by enabling the
 * Animator and tk2dButton of the next control, so the steps run in the order On, off, wheel, on1
 * and Off1, and then next slides into view. Every table move resumes the 18 wheel tweens, moves
 * table_top_line to a fixed x, and lets stopWheel pause the wheels when the move completes. The
 * WaitForSeconds delays match the tween times, so each later step begins only after the earlier
 * animation has finished.
 */
using UnityEngine;
using System.Collections;

public class Mascara_Mixing : MonoBehaviour {
	private IEnumerator Start(){
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomLeft);
		// The object named "6" tweens down to y 1.2 over 2s. The 4s wait leaves it still for about
		// 2s before it tweens back up to 4.62.
		iTween.MoveTo(GameObject.Find("6"),iTween.Hash("y",1.2f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(4);
		iTween.MoveTo(GameObject.Find("6"),iTween.Hash("y",4.62f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		// Parenting the bowl to table_top_line makes it ride along with every later table_top_line
		// tween, so the bowl reaches each station without a tween of its own.
		GameObject.Find("bowl").transform.parent=GameObject.Find("table_top_line").transform;
		// Gives wheel(1) through wheel(18) a -360 degree z rotation. These are the tweens that
		// stopWheel pauses and that the later stages resume.
		for(int i=1; i<=18 ; i++)
		{
			iTween.RotateBy(GameObject.Find("wheel("+i+")"),iTween.Hash("z",-360,"speed",200f, "easetype", iTween.EaseType.linear));}
		// The first leg goes to x 3.92 in 3s. The oncomplete callback is looked up on this
		// component's GameObject, so stopWheel has to stay on this class.
		iTween.MoveTo(GameObject.Find("table_top_line"),iTween.Hash("x",3.92f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
		// The wait equals the move time, so the table sound stops and On becomes usable only once
		// the bowl has arrived.
		yield return new WaitForSeconds(3);
		GameObject.Find("table").GetComponent<AudioSource>().Stop();
		GameObject.Find("On").GetComponent<Animator>().enabled=true;
		GameObject.Find("On").GetComponent<tk2dButton>().enabled=true;
	}
	// Update is called once per frame
	void Update () {
		// Escape loads build index 1 at any point, abandoning whatever coroutine is running.
		if(Input.GetKeyDown(KeyCode.Escape)){

			Application.LoadLevel(1);
		}
	}
/// <summary>
/// Hides On and shows off in the same spot. vitamin_layer grows to y 0.7 over 3s, then oil-in-bowl
/// scales to full size over 3s, so off becomes clickable 6s after the press.
/// </summary>
private IEnumerator Vitamen_On ()
{
		GameObject.Find("vitamin_machine").GetComponent<AudioSource>().Play();
		GameObject.Find("On").GetComponent<Animator>().enabled=false;
		GameObject.Find("On").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("On").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("off").GetComponent<SpriteRenderer>().enabled=true;
		
		iTween.ScaleTo(GameObject.Find("vitamin_layer"),iTween.Hash("y",0.7f,"time",3f,"easetype",iTween.EaseType.linear));
		yield  return new WaitForSeconds(3f);
		iTween.ScaleTo(GameObject.Find("oil-in-bowl"),iTween.Hash("x",1f,"y",1f,"time",3f,"easetype",iTween.EaseType.linear));
		yield  return new WaitForSeconds(3f);
		GameObject.Find("off").GetComponent<Animator>().enabled=true;
		GameObject.Find("off").GetComponent<tk2dButton>().enabled=true;

}
/// <summary>
/// Shrinks vitamin_layer back to 0 over 2s, then moves the table from 3.92 to 7.38 (3.46 units in
/// 3s) and hands control to the wheel object.
/// </summary>
private IEnumerator Vitamen_Off ()
{
		GameObject.Find("vitamin_machine").GetComponent<AudioSource>().Stop();
		GameObject.Find("off").GetComponent<Animator>().enabled=false;
		GameObject.Find("off").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("vitamin_layer"),iTween.Hash("y",0f,"time",2f,"easetype",iTween.EaseType.linear));
		yield  return new WaitForSeconds(2f);
		GameObject.Find("table").GetComponent<AudioSource>().Play();
			// The wheels are resumed before the move so that they turn while the table travels.
			// stopWheel pauses them again when the move ends.
			for(int i=1; i<=18 ; i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
			}

		
		iTween.MoveTo(GameObject.Find("table_top_line"),iTween.Hash("x",7.38f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			yield  return new WaitForSeconds(3f);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
		GameObject.Find("wheel").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("wheel").GetComponent<Animator>().enabled=true;
}
/// <summary>
/// Disables the wheel control first so it cannot be pressed again during the sequence. It then
/// turns 180 degrees in 0.5s while the water animations play.
/// </summary>
private IEnumerator enterWater()
{
		GameObject.Find("water_pipe").GetComponent<AudioSource>().Play();
		GameObject.Find("wheel").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("wheel").GetComponent<Animator>().enabled=false;
		
		
		iTween.RotateBy(GameObject.Find("wheel"),iTween.Hash("z",180,"time",0.5f,"easetype",iTween.EaseType.linear));

		iTween.ScaleTo(GameObject.Find("water_layer"),iTween.Hash("y",0.9f,"time",2f,"easetype",iTween.EaseType.linear));
		yield  return new WaitForSeconds(2f);
		// The sequence has three 2s steps: water_layer grows, water-layer fills, then water_layer
		// shrinks. The pipe sound stops as the shrink begins, not when it ends.
		iTween.ScaleTo(GameObject.Find("water-layer"),iTween.Hash("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.linear));
		yield  return new WaitForSeconds(2f);
		iTween.ScaleTo(GameObject.Find("water_layer"),iTween.Hash("y",0f,"time",2f,"easetype",iTween.EaseType.linear));
	GameObject.Find("water_pipe").GetComponent<AudioSource>().Stop();
		yield  return new WaitForSeconds(2f);
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int i=1; i<=18 ; i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
			}
			
		
		// The third leg goes from 7.38 to 10.52, which is 3.14 units in 3s. After it, on1 becomes
		// the active control.
		iTween.MoveTo(GameObject.Find("table_top_line"),iTween.Hash("x",10.52f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			yield  return new WaitForSeconds(3f);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
		GameObject.Find("on1").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("on1").GetComponent<Animator>().enabled=true;
}

/// <summary>
/// Blender_machine lowers to y 1.52 over 2s before its sound and the animated-tool Animator start,
/// so mixing begins only once the blender is down.
/// </summary>
private IEnumerator blenderOn()
{
		GameObject.Find("on1").GetComponent<Animator>().enabled=false;
		GameObject.Find("on1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("on1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("Off1").GetComponent<SpriteRenderer>().enabled=true;
		
		
		iTween.MoveTo(GameObject.Find("Blender_machine"),iTween.Hash("y",1.52f,"time",2f,"easetype",iTween.EaseType.linear));
			yield  return new WaitForSeconds(2f);

			GameObject.Find("Blender_machine").GetComponent<AudioSource>().Play();
			GameObject.Find("animated-tool").GetComponent<Animator>().enabled=true;
			// Every separate ingredient layer shrinks to zero over the same 2s in which
			// mixture_layer1 grows, so they appear to merge. mixed-layer then grows over a further
			// 2s.
			iTween.ScaleTo(GameObject.Find("charcoal_powder_layer"),iTween.Hash("x",0f,"y",0f,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("honey_wax"),iTween.Hash("x",0f,"y",0f,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("liquid-gel"),iTween.Hash("x",0f,"y",0f,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("oil-in-bowl"),iTween.Hash("x",0f,"y",0f,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("mixture_layer1"),iTween.Hash("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("water-layer"),iTween.Hash("x",0f,"y",0f,"time",2f,"easetype",iTween.EaseType.linear));
		yield  return new WaitForSeconds(2f);
			iTween.ScaleTo(GameObject.Find("mixed-layer"),iTween.Hash("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.linear));
			yield  return new WaitForSeconds(2f);
			GameObject.Find("Off1").GetComponent<Animator>().enabled=true;
			GameObject.Find("Off1").GetComponent<tk2dButton>().enabled=true;
	}

/// <summary>
/// Stops the blender sound and animation, swaps the Off1 sprite back to on1 and raises the blender
/// to y 2.11. It then makes the last leg, from 10.52 to 13.80.
/// </summary>
private IEnumerator blenderOff()
{
			
			GameObject.Find("Blender_machine").GetComponent<AudioSource>().Stop();
			GameObject.Find("Off1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("animated-tool").GetComponent<Animator>().enabled=false;
			GameObject.Find("Off1").GetComponent<Animator>().enabled=false;
		GameObject.Find("Off1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("on1").GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo(GameObject.Find("Blender_machine"),iTween.Hash("y",2.11f,"time",2f,"easetype",iTween.EaseType.linear));
		yield  return new WaitForSeconds(2f);	
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int i=1; i<=18 ; i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
			}
			
		
		iTween.MoveTo(GameObject.Find("table_top_line"),iTween.Hash("x",13.80f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			yield  return new WaitForSeconds(3f);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
		// next drops to y -2.66 with a bounce ease.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",-2.66f,"time",2f,"easetype",iTween.EaseType.easeOutBounce));

}
/// <summary>
/// Turns off next's animation and button, stores 7 in LoadingScene.SceneNumber, and only after that
/// loads the scene named LoadingScene.
/// </summary>
void Next_Scene()
	{
		GameObject.Find("next").GetComponent<Animator>().enabled=false;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		LoadingScene.SceneNumber=7;
		Application.LoadLevel("LoadingScene");
	}
	/// <summary>
	/// iTween calls this when each table_top_line move completes. It pauses each wheel tween by its
	/// exact name, so a renamed wheel object would not be paused.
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
