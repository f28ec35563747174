/*
 * Runs a timed production-line scene in Unity. Start shows a bottom ad banner, moves object "8"
 * down and back up, attaches "Bowl" to "table_top_line", and slides that line right while 18
 * "wheel(i)" objects rotate. Each machine has a coroutine pair. The On routine starts its sound,
 * particles and ingredient growth, then enables the matching Off control. The Off routine stops
 * them, resumes the wheels and moves the line to the next x stop. Each routine enables the
 * Animator and tk2dButton of the following control, so the steps run in order: talcum, constrach,
 * rose oil, blender, then "next". stopWheel is the oncomplete target of every line move and pauses
 * the wheel tweens.
 */
using UnityEngine;
using System.Collections;

public class facepowder_ingrediants : MonoBehaviour {
		
		/// <summary>
		/// Unity runs a Start that returns IEnumerator as a coroutine, so the waits pause this
		/// sequence without blocking frames. Timeline: "8" moves to y 1.2 over 2s, the 4s wait
		/// leaves it there for 2s, then it returns to y 4.62 over 2s, and the 2s wait lets that
		/// finish.
		/// </summary>
		IEnumerator Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		
	    iTween.MoveTo(GameObject.Find("8"),iTween.Hash("y",1.2f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(4f);
		iTween.MoveTo(GameObject.Find("8"),iTween.Hash("y",4.62f,"time",2f,"easetype",iTween.EaseType.linear));

        yield return new WaitForSeconds(2f);
		// Setting the parent before the move keeps the bowl's world position and makes it travel
		// with table_top_line.
		GameObject.Find("Bowl").transform.parent = GameObject.Find("table_top_line").transform;

		for (int i=1; i<=18; i++) {
						// Spins each wheel one turn at speed 200. Indices 1 to 18 must match the
						// objects that stopWheel pauses and the Off routines resume.
						iTween.RotateBy (GameObject.Find ("wheel(" + i + ")"), iTween.Hash ("z", -360, "speed", 200f, "easetype", iTween.EaseType.linear));
				}

		// Takes 3s, matching the following wait, so the code after the wait runs as the line
		// arrives at x 3.29. When the move finishes, iTween sends "stopWheel" to this gameObject.
		iTween.MoveTo(GameObject.Find("table_top_line"),iTween.Hash("x",3.29f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",gameObject));
		yield return new WaitForSeconds(3f);
		GameObject.Find("table").GetComponent<AudioSource>().Stop();
		GameObject.Find("Powder_On").GetComponent<Animator>().enabled = true;
		// Enabling only the first control starts the chain; the later controls are enabled one by
		// one by the routines below.
		GameObject.Find("Powder_On").GetComponent<tk2dButton>().enabled = true;	


		

}
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape loads the scene at build index 1 from any point in the sequence.
			Application.LoadLevel(1);
		}
	}
		
		/// <summary>
		/// The On sprite is hidden and the Off sprite shown, so one toggle appears to switch state.
		/// The On button is disabled first so the step can't be started again.
		/// </summary>
		IEnumerator Talcum_On()
		{
				GameObject.Find("powder-machine").GetComponent<AudioSource>().Play();
				GameObject.Find("Powder_On").GetComponent<Animator>().enabled = false;
				GameObject.Find("Powder_On").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Powder_On").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("Powder_Off").GetComponent<SpriteRenderer>().enabled = true;
				
				GameObject.Find("talcum_powder").GetComponent<ParticleSystem>().Play();
				
				// Grows the talcum layer to full scale over 3s. The equal 3s wait keeps the Off
				// control inactive until the layer is full.
				iTween.ScaleTo(GameObject.Find("Talcum-powder"),iTween.Hash("x",1.0f,"y",1.0f,"time",3.0f,"easetype",iTween.EaseType.linear));
				
				yield return new WaitForSeconds(3.0f);
				GameObject.Find("Powder_Off").GetComponent<Animator>().enabled = true;
				GameObject.Find("Powder_Off").GetComponent<tk2dButton>().enabled = true;
				
				
		
		}
		/// <summary>
		/// Stops the machine, then waits 1s before the line moves on. The later Off routines follow
		/// the same pattern with different names and x targets.
		/// </summary>
		IEnumerator Talcum_Off()
		{
				GameObject.Find("powder-machine").GetComponent<AudioSource>().Stop();
				GameObject.Find("Powder_Off").GetComponent<Animator>().enabled = false;
				GameObject.Find("Powder_Off").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Powder_Off").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("Powder_On").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("talcum_powder").GetComponent<ParticleSystem>().Stop();
				yield return new WaitForSeconds(1f);

			GameObject.Find("table").GetComponent<AudioSource>().Play();
					for (int i=1; i<=18; i++) {
								// Restarts the wheel tweens that stopWheel paused when the
								// previous move ended.
								iTween.Resume (GameObject.Find ("wheel(" + i + ")")); 
						}
					
					// Line stops so far: 3.29, then 4.87 here, then 7.16, 9.25 and 12.8. Each
					// later move takes 2s and is followed by a 2s wait.
					iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 4.87f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", gameObject));
					
					yield return new WaitForSeconds (2f);
				GameObject.Find("table").GetComponent<AudioSource>().Stop();
				GameObject.Find("Constrach_On").GetComponent<Animator>().enabled = true;
				GameObject.Find("Constrach_On").GetComponent<tk2dButton>().enabled = true;
			


			
		}
		
		//Constrach_Machine
		
		IEnumerator Constrach_On()
		{
				GameObject.Find("Constrach-Machine").GetComponent<AudioSource>().Play();
				GameObject.Find("Constrach_On").GetComponent<Animator>().enabled = false;
				GameObject.Find("Constrach_On").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Constrach_On").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("Constrach_Off").GetComponent<SpriteRenderer>().enabled = true;
				
				GameObject.Find("Constrach_Powder").GetComponent<ParticleSystem>().Play();
				
				iTween.ScaleTo(GameObject.Find("constrach-powder"),iTween.Hash("x",1.0f,"y",1.0f,"time",3.0f,"easetype",iTween.EaseType.linear));
				
				yield return new WaitForSeconds(3.0f);
				GameObject.Find("Constrach_Off").GetComponent<Animator>().enabled = true;
				GameObject.Find("Constrach_Off").GetComponent<tk2dButton>().enabled = true;
				
				
				
		}
		IEnumerator Constrach_Off()
		{
				GameObject.Find("Constrach-Machine").GetComponent<AudioSource>().Stop();
				GameObject.Find("Constrach_Off").GetComponent<Animator>().enabled = false;
				GameObject.Find("Constrach_Off").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Constrach_Off").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("Constrach_On").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("Constrach_Powder").GetComponent<ParticleSystem>().Stop();
				yield return new WaitForSeconds(1f);
				
				GameObject.Find("table").GetComponent<AudioSource>().Play();
				for (int i=1; i<=18; i++) {
						iTween.Resume (GameObject.Find ("wheel(" + i + ")")); 
				}
				// Third stop at x 7.16. On arrival this routine enables "power-on", the control
				// that Rose_On later turns off.
				iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 7.16f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", gameObject));
				
				yield return new WaitForSeconds (2f);
				GameObject.Find("table").GetComponent<AudioSource>().Stop();
				GameObject.Find("power-on").GetComponent<Animator>().enabled = true;
				GameObject.Find("power-on").GetComponent<tk2dButton>().enabled = true;
				
				
				
		}
		//Rose_Oil_Machine
		
		IEnumerator Rose_On()
		{
				GameObject.Find("rose-machine").GetComponent<AudioSource>().Play();
				GameObject.Find("power-on").GetComponent<Animator>().enabled = false;
				GameObject.Find("power-on").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("power-on").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("Power-off").GetComponent<SpriteRenderer>().enabled = true;
				
				GameObject.Find("rose_oil").GetComponent<ParticleSystem>().Play();
				
				iTween.ScaleTo(GameObject.Find("rose_oil_layer"),iTween.Hash("x",1.0f,"y",1.0f,"time",3.0f,"easetype",iTween.EaseType.linear));
				
				yield return new WaitForSeconds(3.0f);
				GameObject.Find("Power-off").GetComponent<Animator>().enabled = true;
				GameObject.Find("Power-off").GetComponent<tk2dButton>().enabled = true;
				
				
				
		}
		IEnumerator Rose_Off()
		{
				GameObject.Find("rose-machine").GetComponent<AudioSource>().Stop();
				GameObject.Find("Power-off").GetComponent<Animator>().enabled = false;
				GameObject.Find("Power-off").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Power-off").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("power-on").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("rose_oil").GetComponent<ParticleSystem>().Stop();
				yield return new WaitForSeconds(1f);
				
				GameObject.Find("table").GetComponent<AudioSource>().Play();
				for (int i=1; i<=18; i++) {
						iTween.Resume (GameObject.Find ("wheel(" + i + ")")); 
				}
				
				// Fourth stop at x 9.25, after which the blender's On control is enabled.
				iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 9.25f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", gameObject));
				
				yield return new WaitForSeconds (2f);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			GameObject.Find("Blender_On").GetComponent<Animator>().enabled = true;
			GameObject.Find("Blender_On").GetComponent<tk2dButton>().enabled = true;
			
			
			
		}
		//blender_Machine
		
		IEnumerator Blender_Machine_On()
		{
				GameObject.Find("Blender_On").GetComponent<Animator>().enabled = false;
				GameObject.Find("Blender_On").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Blender_On").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("Blender_Off").GetComponent<SpriteRenderer>().enabled = true;
			
			iTween.MoveTo(GameObject.Find("Blender"),iTween.Hash("y",2.44f,"time",2f,"easetype",iTween.EaseType.linear));
			
			yield return new WaitForSeconds(2f);
			GameObject.Find("Blender").GetComponent<AudioSource>().Play();
			GameObject.Find("animated-tool").GetComponent<Animator>().enabled = true;
			
			// The three ingredient layers shrink to zero over 3s while mixing_layer grows to full
			// size in 1s. The 3s wait matches the longest of these tweens.
			iTween.ScaleTo(GameObject.Find("Talcum-powder"),iTween.Hash("x",0f,"y",0f,"time",3f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("constrach-powder"),iTween.Hash("x",0f,"y",0f,"time",3f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("rose_oil_layer"),iTween.Hash("x",0f,"y",0f,"time",3f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("mixing_layer"),iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.linear));
			
			
				yield return new WaitForSeconds(3f);
			
			
				GameObject.Find("Blender_Off").GetComponent<Animator>().enabled = true;
				GameObject.Find("Blender_Off").GetComponent<tk2dButton>().enabled = true;
				
		
		}
		
		IEnumerator Blender_Machine_Off()
		{
				GameObject.Find("Blender").GetComponent<AudioSource>().Stop();
				GameObject.Find("Blender_Off").GetComponent<Animator>().enabled = false;
				GameObject.Find("Blender_Off").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("Blender_Off").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("Blender_On").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("animated-tool").GetComponent<Animator>().enabled = false;
				// Raises the blender to y 3.22 and waits the full 2s before the line moves again.
				iTween.MoveTo(GameObject.Find("Blender"),iTween.Hash("y",3.22f,"time",2f,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(2f);
				
				GameObject.Find("table").GetComponent<AudioSource>().Play();
				for (int i=1; i<=18; i++) {
						iTween.Resume (GameObject.Find ("wheel(" + i + ")")); 
				}
				
				// Last stop at x 12.8. No machine control is enabled here; instead "next" drops to
				// y -2.66 with a bounce ease.
				iTween.MoveTo (GameObject.Find ("table_top_line"), iTween.Hash ("x", 12.8f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", gameObject));
				
				yield return new WaitForSeconds (2f);
				GameObject.Find("table").GetComponent<AudioSource>().Stop();
				
				iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",-2.66f,"time",2f,"easetype",iTween.EaseType.easeOutBounce));
				
							
		}
		
		/// <summary>
		/// Disables the "next" button so the load is not triggered twice.
		/// </summary>
		void Next_Scene()
		{
				GameObject.Find("next").GetComponent<Animator>().enabled = false;
				GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
				// Scene number 9 is stored in a static field, which keeps its value across the
				// scene load, and then the scene named "LoadingScene" is loaded.
				LoadingScene.SceneNumber = 9;
				Application.LoadLevel("LoadingScene");
		}
		/// <summary>
		/// iTween calls this by name through oncomplete on this gameObject, so renaming it breaks
		/// every line move's wheel stop. It pauses all 18 wheels, the same range that the loops
		/// resume.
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
