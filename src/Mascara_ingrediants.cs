/*
 * Drives the ingredient stage using the same conveyor scheme as the mixing stage. An intro object
 * drops in and out, the bowl is parented to table_top_line, and the table moves to x 4.45, 7.2,
 * 9.81 and 14.22. Each stage coroutine swaps the pressed button's sprite for its counterpart,
 * plays its machine sound, particles and layer animations, and ends by enabling the next control's
 * Animator and tk2dButton. The wheel rotations loop here; stopWheel pauses them at the end of each
 * move, and they are resumed at the start of the next one.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Ingredient stage. The order is charcoal, beeswax, aloe vera and then next, and each stage turns
/// on the button for the stage after it.
/// </summary>
public class Mascara_ingrediants : MonoBehaviour {
	public GameObject gel_drop;
	// Use this for initialization
	IEnumerator Start ()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomLeft);
		// The object named "5" drops to y 1.2 in 2s, holds for about 2s, then returns to 4.62.
		iTween.MoveTo(GameObject.Find("5"),iTween.Hash("y",1.2f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(4);
		iTween.MoveTo(GameObject.Find("5"),iTween.Hash("y",4.62f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		// The bowl becomes a child of table_top_line, so each later table move carries it along.
		GameObject.Find("bowl").transform.parent=GameObject.Find("table_top_line").transform;
		for(int i=1; i<=18 ; i++)
		{
			// With looptype loop each wheel spins indefinitely. Only iTween.Pause in stopWheel
			// halts it, which is why every later table move first resumes all 18 wheels.
			iTween.RotateBy(GameObject.Find("wheel("+i+")"),iTween.Hash("z",-360,"speed",200f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));}
		// The first leg goes to x 4.45 in 3s, and the 3s wait below lines up with it before
		// ON-button is enabled.
		iTween.MoveTo(GameObject.Find("table_top_line"),iTween.Hash("x",4.45f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
		yield return new WaitForSeconds(3);
		GameObject.Find("table").GetComponent<AudioSource>().Stop();
		GameObject.Find("ON-button").GetComponent<Animator>().enabled=true;
		GameObject.Find("ON-button").GetComponent<tk2dButton>().enabled=true;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Escape loads build index 1 from any point in the sequence.
		if(Input.GetKeyDown(KeyCode.Escape)){

			Application.LoadLevel(1);
		}
	}
	/// <summary>
	/// Swaps ON-button for Off-button and starts the charcoal particles while charcoal_powder_layer
	/// scales to full over 3s. The particles keep playing until charCoalOff stops them.
	/// </summary>
	private IEnumerator charcoalOn ()
	{
		GameObject.Find("charcoal_machine").GetComponent<AudioSource>().Play();
			GameObject.Find("ON-button").GetComponent<Animator>().enabled=false;
			GameObject.Find("Off-button").GetComponent<SpriteRenderer>().enabled=true;
	GameObject.Find("ON-button").GetComponent<tk2dButton>().enabled=false;
	GameObject.Find("ON-button").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("charcoal_powder").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("charcoal_powder_layer"),iTween.Hash("x",1f,"y",1f,"time",3f,"easetype",iTween.EaseType.linear));
			yield  return new WaitForSeconds(3f);
	GameObject.Find("Off-button").GetComponent<tk2dButton>().enabled=true;
	GameObject.Find("Off-button").GetComponent<Animator>().enabled=true;
		}
	/// <summary>
	/// Stops the charcoal sound and particles and resumes the wheels. It then moves the table from
	/// 4.45 to 7.2 (2.75 units in 3s) and enables on-button1.
	/// </summary>
	private IEnumerator charCoalOff ()
	{
		GameObject.Find("charcoal_machine").GetComponent<AudioSource>().Stop();
		
			GameObject.Find("Off-button").GetComponent<Animator>().enabled=false;
		GameObject.Find("Off-button").GetComponent<tk2dButton>().enabled=false;
	GameObject.Find("charcoal_powder").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int i=1; i<=18 ; i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
			}
		iTween.MoveTo(GameObject.Find("table_top_line"),iTween.Hash("x",7.2,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			yield  return new WaitForSeconds(3f);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			GameObject.Find("on-button1").GetComponent<Animator>().enabled=true;
				GameObject.Find("on-button1").GetComponent<tk2dButton>().enabled=true;
	}
	/// <summary>
	/// Honey-layer.1 grows in y over 3s, then honey_wax fills over 2s, so Off-button1 becomes
	/// usable 5s after the press.
	/// </summary>
	private IEnumerator Beeswax_On ()
	{
		GameObject.Find("Beeswax-Machine").GetComponent<AudioSource>().Play();
		
			GameObject.Find("on-button1").GetComponent<Animator>().enabled=false;
			GameObject.Find("on-button1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("on-button1").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("Off-button1").GetComponent<SpriteRenderer>().enabled=true;
			
			iTween.ScaleTo(GameObject.Find("Honey-layer.1"),iTween.Hash("y",1f,"time",3f,"easetype",iTween.EaseType.linear));
			yield  return new WaitForSeconds(3f);	
			iTween.ScaleTo(GameObject.Find("honey_wax"),iTween.Hash("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.linear));
			yield  return new WaitForSeconds(2f);
	GameObject.Find("Off-button1").GetComponent<Animator>().enabled=true;
	GameObject.Find("Off-button1").GetComponent<SpriteRenderer>().enabled=true;
	GameObject.Find("Off-button1").GetComponent<tk2dButton>().enabled=true;
	}
	/// <summary>
	/// Honey-layer.1 shrinks back over 3s before the table moves, so the move starts only after
	/// that animation ends. The leg then runs from 7.2 to 9.81 and enables on.
	/// </summary>
	private IEnumerator Beeswax_Off ()
	{
		GameObject.Find("Beeswax-Machine").GetComponent<AudioSource>().Stop();
		
			GameObject.Find("Off-button1").GetComponent<Animator>().enabled=false;
			GameObject.Find("Off-button1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("Off-button1").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("on-button1").GetComponent<SpriteRenderer>().enabled=true;
			iTween.ScaleTo(GameObject.Find("Honey-layer.1"),iTween.Hash("y",0f,"time",3f,"easetype",iTween.EaseType.linear));
			yield  return new WaitForSeconds(3f);
			
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int i=1; i<=18 ; i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
			}
			
		
		iTween.MoveTo(GameObject.Find("table_top_line"),iTween.Hash("x",9.81f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			yield  return new WaitForSeconds(3f);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
			
			GameObject.Find("on").GetComponent<Animator>().enabled=true;
				GameObject.Find("on").GetComponent<tk2dButton>().enabled=true;
	}
	/// <summary>
	/// The aloe vera drop particles play for 3.5s before liquid-gel grows over 3s. This makes off
	/// usable 6.5s after the press.
	/// </summary>
	private IEnumerator Alovera_On ()
	{

		GameObject.Find("Aloevera_Machine").GetComponent<AudioSource>().Play();
			GameObject.Find("on").GetComponent<Animator>().enabled=false;
			GameObject.Find("on").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("on").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("off").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("Alovera_drop").GetComponent<ParticleSystem>().Play();
		
			yield  return new WaitForSeconds(3.5f);
			iTween.ScaleTo(GameObject.Find("liquid-gel"),iTween.Hash("x",1f,"y",1f,"time",3f,"easetype",iTween.EaseType.linear));
			yield  return new WaitForSeconds(3f);
			GameObject.Find("off").GetComponent<Animator>().enabled=true;
				GameObject.Find("off").GetComponent<tk2dButton>().enabled=true;
	}
	/// <summary>
	/// Stops the drop particles and starts the table sound and wheels. It then waits 3s before the
	/// final move from 9.81 to 14.22.
	/// </summary>
	private IEnumerator Alovera_Off ()
	{
		GameObject.Find("Aloevera_Machine").GetComponent<AudioSource>().Stop();
		
			GameObject.Find("off").GetComponent<Animator>().enabled=false;
			GameObject.Find("off").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("off").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("on").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("Alovera_drop").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("table").GetComponent<AudioSource>().Play();
			for(int i=1; i<=18 ; i++)
		{
			iTween.Resume(GameObject.Find("wheel("+i+")"));
			}
			yield  return new WaitForSeconds(3f);
			
		
		iTween.MoveTo(GameObject.Find("table_top_line"),iTween.Hash("x",14.22f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopWheel","oncompletetarget",this.gameObject));
			yield  return new WaitForSeconds(2f);
			GameObject.Find("table").GetComponent<AudioSource>().Stop();
		// next bounces into place at y -2.72, and its Animator is enabled so that it animates.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",-2.72f,"time",2f,"easetype",iTween.EaseType.easeOutBounce));
		GameObject.Find("next").GetComponent<Animator>().enabled=true;
	}
	/// <summary>
	/// Stores 6 in LoadingScene.SceneNumber before loading LoadingScene. The mixing stage stores 7
	/// in the same way.
	/// </summary>
	void Next_Scene()
	{
		GameObject.Find("next").GetComponent<Animator>().enabled=false;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		LoadingScene.SceneNumber=6;
		Application.LoadLevel("LoadingScene");
	}
	/// <summary>
	/// This is the oncomplete target of every table_top_line move. It pauses the looping wheel
	/// tweens by exact name, so they stop together with the table.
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
