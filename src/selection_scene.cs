/*
 * Runs a makeup selection screen with three tools: mascara, face powder and lipstick. Each select_
 * method shows one tool panel, hides the others, moves the highlight stroke and toggles tk2dButton
 * states, then tweens "Character" back to full view. The change_ methods fill six named swatches
 * from one Color32 palette and zoom the character. The shade methods copy a chosen swatch onto the
 * face sprite and unlock the next step: a mascara shade enables btn_2, a lipstick shade enables
 * btn_3, and a powder shade brings in "next". Scene objects are found by name on every call, so
 * renaming one makes GameObject.Find return null and the call throw.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class selection_scene : MonoBehaviour { 
	public GameObject mascara;
	public GameObject facePowder;
	public GameObject lipStic;

	/// <summary>
	/// The swatch loops read indices 0 to 5, so every palette used needs at least six entries or an
	/// IndexOutOfRangeException is thrown.
	/// </summary>
	public Color32[] red;
	public Color32[] purple;
	public Color32[] yellow;
	public Color32[] green;
	public Color32[] seaGreen;
	public Color32[] blue;
	public Color32[] black;
	public Color32[] brown;
	public Color32[] orange;
	public Color32[] pink;

	/// <summary>
	/// The six lipstick swatch groups are shown together by change_lipsticColor and hidden together
	/// when mascara or face powder is selected.
	/// </summary>
	public GameObject inner1;
	public GameObject inner2;
	public GameObject inner3;
	public GameObject inner4;
	public GameObject inner5;
	public GameObject inner6;

	public GameObject innerGrid_Mascara;
	public GameObject innerGrid_Facepowder;
	public Sprite[] mascare;
	public Sprite[] facepowder;
	/// <summary>
	/// Coroutine that calls DorbeVan.ShowAddBanner with TopRight and bounces "callout" down to y
	/// 0.4 over two seconds. The two-second wait lets that drop finish before "callout" moves up to
	/// y 5 over one second.
	/// </summary>
	IEnumerator Start()
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopRight);
		iTween.MoveTo (GameObject.Find ("callout"), iTween.Hash ("y", 0.4f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (2);
		iTween.MoveTo (GameObject.Find ("callout"), iTween.Hash ("y", 5f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));

	}
	void Update()
	{
		// Escape loads the scene at build index 1.
		if (Input.GetKeyDown (KeyCode.Escape)) {
				Application.LoadLevel (1);
		}

	}

	/// <summary>
	/// Disables btn_1 and enables the arrow's button and Animator. Only strokes 2 and 3 are hidden
	/// here, so btn1_stroke keeps whatever state it had. The mascara panel is the only panel left
	/// active, and the lipstick swatches are hidden.
	/// </summary>
	void select_mascara()
	{
		GameObject.Find ("btn_1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("arrow").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("arrow").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("btn2_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn3_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		mascara.SetActive (true);
		facePowder.SetActive (false);
		lipStic.SetActive (false);

		inner1.SetActive (false);
		inner2.SetActive (false);
		inner3.SetActive (false);
		inner4.SetActive (false);
		inner5.SetActive (false);
		inner6.SetActive (false);

	}
	/// <summary>
	/// Disables btn_2, hides the mascara shade grid and fades btn_1 to half alpha. Character then
	/// tweens to x 0 at scale 1 over one second, which undoes the zoom set by change_mascara.
	/// </summary>
	void select_lipstic()
	{
		GameObject.Find ("btn_2").GetComponent<tk2dButton> ().enabled = false;
		innerGrid_Mascara.SetActive (false);
		GameObject.Find ("btn_1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.5f);

		iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("x",0f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find ("Character"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));

		GameObject.Find ("btn2_stroke").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("btn1_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn3_stroke").GetComponent<SpriteRenderer> ().enabled = false;

		lipStic.SetActive (true);
		mascara.SetActive (false);
		facePowder.SetActive (false);
	}
	/// <summary>
	/// Uses the same one-second tween to x 0 at scale 1 and fades btn_2 to half alpha. It disables
	/// btn_3 and leaves btn3_stroke as the only visible stroke. Only the face powder panel stays
	/// active, and the lipstick swatches are hidden.
	/// </summary>
	void select_facepowder()
	{
		iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("x",0f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find ("Character"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("btn_2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.5f);
		GameObject.Find ("btn_3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btn3_stroke").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("btn1_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn2_stroke").GetComponent<SpriteRenderer> ().enabled = false;

		facePowder.SetActive (true);
		lipStic.SetActive (false);
		mascara.SetActive (false);

		inner1.SetActive (false);
		inner2.SetActive (false);
		inner3.SetActive (false);
		inner4.SetActive (false);
		inner5.SetActive (false);
		inner6.SetActive (false);
	}


	/// <summary>
	/// a from 1 to 10 picks a palette in field order from red to pink. Any other value still shows
	/// the swatches and zooms the character, but it leaves their colors unchanged.
	/// </summary>
	void change_lipsticColor(int a)
	{

		inner1.SetActive (true);
		inner2.SetActive (true);
		inner3.SetActive (true);
		inner4.SetActive (true);
		inner5.SetActive (true);
		inner6.SetActive (true);

		// Zooms toward the lips by moving Character to x -5.22 and scaling it to 3 over one
		// second.
		iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("x",-5.22f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find ("Character"), iTween.Hash ("x", 3f, "y", 3f, "time", 1f, "easetype", iTween.EaseType.linear));


		// Each swatch number i gets palette entry i-1 on both its "cover" and "upper-part"
		// sprites. For example, a 3 with i 2 gives yellow[1] to "cover2" and "upper-part2".
		if (a == 1) {
			for (int  i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = red [i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = red [i-1];
			}
		}
		if (a == 2) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = purple [i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = purple [i-1];
			}	
		}
		if (a == 3) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = yellow [i-1];		
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = yellow [i-1];
			}
		}
		if (a == 4) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = green [i-1];		
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = green [i-1];
			}
		}
		if (a == 5) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = seaGreen [i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = seaGreen [i-1];
			}
		}
		if (a == 6) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = blue [i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = blue [i-1];
			}
		}
		if (a == 7) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = black [i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = black [i-1];

			}
		}
		if (a == 8) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = brown [i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = brown [i-1];
			}
		}
		if (a == 9) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = orange [i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = orange [i-1];
			}
		}

 		if (a == 10) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = pink [i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = pink [i-1];
			}
		}
	}

	/// <summary>
	/// Copies the color of "cover" plus a onto "lips". It therefore takes whatever
	/// change_lipsticColor last wrote there, or the scene's own color if that method has not run.
	/// It then enables btn_3 and moves the highlight stroke from button 2 to button 3.
	/// </summary>
	void change_shade(int a)
	{
		GameObject.Find ("lips").GetComponent<SpriteRenderer> ().color = GameObject.Find ("cover" + a).GetComponent<SpriteRenderer> ().color;
		GameObject.Find ("btn_3").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("btn2_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn3_stroke").GetComponent<SpriteRenderer> ().enabled = true;
	}
	/// <summary>
	/// Plays the arrow sound and resumes paused tweens on the outer grid of the active panel.
	/// Panels are checked in the order lipstick, mascara, face powder. It then adds a linear
	/// looping rotation about z to that same grid.
	/// </summary>
	void rotate_outterGlow()
	{
		GameObject.Find ("arrow").GetComponent<AudioSource> ().Play ();
	if(lipStic.activeInHierarchy)
		iTween.Resume (GameObject.Find ("outter_grid_lipstic"));
	else if(mascara.activeInHierarchy)
			iTween.Resume (GameObject.Find ("outter_grid_mascara"));
	else if(facePowder.activeInHierarchy)
			iTween.Resume (GameObject.Find ("outter_grid_facepowder"));
		
		if (lipStic.activeInHierarchy) {
			iTween.RotateBy (GameObject.Find ("outter_grid_lipstic"), iTween.Hash ("z", 10f, "speed", 100f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		} else if (mascara.activeInHierarchy) {
			iTween.RotateBy (GameObject.Find ("outter_grid_mascara"), iTween.Hash ("z", 10f, "speed", 100f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		} else if (facePowder.activeInHierarchy) {

			iTween.RotateBy (GameObject.Find ("outter_grid_facepowder"), iTween.Hash ("z", 10f, "speed", 100f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
	}
	/// <summary>
	/// Plays the arrow sound and pauses the active panel's outer grid tweens. rotate_outterGlow
	/// picks the panel the same way and resumes them.
	/// </summary>
	void stop_outterGlow()
	{
		GameObject.Find ("arrow").GetComponent<AudioSource> ().Play ();
		if(lipStic.activeInHierarchy)
			iTween.Pause (GameObject.Find ("outter_grid_lipstic"));
		else if(mascara.activeInHierarchy)
		iTween.Pause (GameObject.Find ("outter_grid_mascara"));
		else if(facePowder.activeInHierarchy)
			iTween.Pause (GameObject.Find ("outter_grid_facepowder"));
	}

	/// <summary>
	/// This is an iterator, so it only runs when started as a coroutine; a plain call creates the
	/// enumerator and does nothing. It shows the mascara grid and zooms Character to x -3.28 at
	/// scale 2. The one-second wait matches the tween length, so swatches are recolored after the
	/// zoom ends.
	/// </summary>
	IEnumerator change_mascara(int a)
	{
		innerGrid_Mascara.SetActive (true);

		iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("x",-3.28f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find ("Character"), iTween.Hash ("x", 2f, "y", 2f, "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1);	
		// Maps a to a palette for "innerm_1" to "innerm_6": 1 blue, 2 black, 3 pink, 4 red, 5
		// blue, 6 pink, 7 brown, 8 green, 9 orange. Other values leave the swatches unchanged.
		if (a == 1) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = blue [i-1];
			}
		}
		if (a == 2) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = black [i-1];
			}	
		}
		if (a == 3) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = pink [i-1];		
			}
		}
		if (a == 4) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = red [i-1];		
			}
		}
		if (a == 5) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = blue [i-1];		
			}
		}
		if (a == 6) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = pink [i-1];
			}
		}
		if (a == 7) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = brown [i-1];

			}
		}
		if (a == 8) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = green [i-1];

			}
		}
		if (a == 9) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = orange [i-1];
			}
		}
	}
	/// <summary>
	/// Shows the powder grid and moves Character to x -2.95, y -1.21 at scale 2. Unlike
	/// change_mascara, it recolors "layer_1" to "layer_6" at once without waiting.
	/// </summary>
	void change_facepowder(int b)
	{
		innerGrid_Facepowder.SetActive (true);

		iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("x",-2.95f,"y",-1.21f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find ("Character"), iTween.Hash ("x", 2f, "y", 2f, "time", 1f, "easetype", iTween.EaseType.linear));
		// Maps b to a palette: 1 red, 2 blue, 3 yellow, 4 brown, 5 seaGreen, 6 orange, 7 blue, 8
		// black, 9 pink, 10 purple. Other values leave the layers unchanged.
		if (b == 1)
		{
			for (int  i= 1; i<= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = red [i-1];
			}
		}
		if (b == 2) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = blue [i-1];

			}
		}
		if (b == 3) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = yellow [i-1];

			}
		}
		if (b == 4) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = brown [i-1];

			}
		}
		if (b == 5) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = seaGreen [i-1];

			}
		}
		if (b == 6) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = orange [i-1];

			}
		}

		if (b == 7) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = blue [i-1];

			}
		}
		if (b == 8) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = black [i-1];

			}
		}
		if (b == 9) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = pink [i-1];

			}
		}

		if (b == 10) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = purple [i-1];

			}
		}
	}
	/// <summary>
	/// Enables btn_2 and moves the highlight stroke from button 1 to button 2. It then copies the
	/// color of "innerm_" plus a onto "eye-lashes", so change_mascara must have finished for the
	/// chosen palette to appear.
	/// </summary>
	void  change_mascara_shade(int a)
	{
		GameObject.Find ("btn_2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("btn2_stroke").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("btn1_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("eye-lashes").GetComponent<SpriteRenderer> ().color = GameObject.Find ("innerm_" + a).GetComponent<SpriteRenderer> ().color;

	}
	/// <summary>
	/// Ends the powder step: it hides btn3_stroke, fades btn_3, and bounces "next" to y -2.66 over
	/// two seconds with its button enabled.
	/// </summary>
	void change_facepowder_shade(int a)
	{
		GameObject.Find ("btn3_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn_3").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.5f);
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", -2.66f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce));
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
		// Color is a struct, so the copied swatch color is read back, its alpha set to 0.4, and
		// the whole value reassigned. Changing the read copy alone would not affect the sprite.
		GameObject.Find ("powder_layer").GetComponent<SpriteRenderer> ().color = GameObject.Find ("layer_" + a).GetComponent<SpriteRenderer> ().color;
		Color powder_color = GameObject.Find ("powder_layer").GetComponent<SpriteRenderer> ().color;
		powder_color.a = 0.4f;
		GameObject.Find ("powder_layer").GetComponent<SpriteRenderer> ().color = powder_color;

	}
	/// <summary>
	/// Turns off the next button's Animator and tk2dButton. It sets LoadingScene.SceneNumber to 2
	/// before loading the scene named "LoadingScene".
	/// </summary>
	void Next_Scene()
	{
		GameObject.Find ("next").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = false;
		LoadingScene.SceneNumber = 2;
		Application.LoadLevel ("LoadingScene");

	}


}
