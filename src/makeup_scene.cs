/*
 * Runs a makeup screen with three tools: lipstick, face powder and mascara. A selection coroutine
 * for each tool uses iTween to slide tool sprites on or off screen, switches the stroke highlight
 * on btn1/btn2/btn3, and zooms "Character" in or out. After a tool is chosen, a change_* method
 * fills six swatch sprites from one color array picked by a 1-based group number, and a
 * change_*_shade method copies one swatch's color onto the tool. State is shared through
 * inspector-assigned arrays and objects, plus objects looked up by name at call time, so scene
 * object names must match these strings exactly.
 */
using UnityEngine;
using System.Collections;
public class makeup_scene : MonoBehaviour
{
	/// <summary>
	/// Static reference to this component, assigned by awake().
	/// </summary>
	public static makeup_scene instance;	
	/// <summary>
	/// Indexed by GameManager.Instance.sample_color - 1 in Start, so sample_color 1 reads element 0
	/// and the array needs at least sample_color entries.
	/// </summary>
	public Color32[] lipstic;
	/// <summary>
	/// This array and the nine after it are read at indices 0 to 5 by the swatch loops, so each
	/// needs at least six colors.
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

	public GameObject mascara;
	public GameObject facePowder;
	public GameObject lipStic;

	/// <summary>
	/// Indexed by a - 1 in change_mascara, so group 1 uses element 0.
	/// </summary>
	public Color32[] mascara_color;

	/// <summary>
	/// The six lipstick swatch holders. change_lipsticColor turns them all on, and the powder and
	/// mascara paths turn them off.
	/// </summary>
	public GameObject inner1;
	public GameObject inner2;
	public GameObject inner3;
	public GameObject inner4;
	public GameObject inner5;
	public GameObject inner6;

	/// <summary>
	/// Each change_* method turns on exactly one of these three indicators, the one for its own
	/// tool, and turns off the other two.
	/// </summary>
	public GameObject indicator;
	public GameObject indicator_lips;
	public GameObject indicator_face;

	public GameObject innerGrid_Mascara;
	public GameObject innerGrid_Facepowder;
	public GameObject outter_grid_lipstic;

	/// <summary>
	/// Indexed by b - 1 in change_facepowder to tint the powder sponge.
	/// </summary>
	public Color32[] facepowderColor;

	public GameObject facepowderGrid;

	void awake()
	{
		instance = this;
	}


    /// <summary>
    /// Bounces the "callout" down to y 0.4 over 2 s, waits those 2 s so the drop can finish, then
    /// sends it to y 5 over 1 s. The lipstick buttons are tinted only after the wait, so they keep
    /// their default color for the first two seconds.
    /// </summary>
    IEnumerator Start() 
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
        iTween.MoveTo (GameObject.Find ("callout"), iTween.Hash ("y", 0.4f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("callout"), iTween.Hash ("y", 5f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));

		// Example: sample_color 3 gives both the inner and outer lipstick parts lipstic[2]. A
		// value of 0, or one above the array length, throws IndexOutOfRangeException.
		GameObject.Find ("lipstic").transform.Find ("btn_cover").GetComponent<SpriteRenderer> ().color = lipstic[GameManager.Instance.sample_color - 1];
		GameObject.Find ("lipstic").transform.Find ("btn_upper").GetComponent<SpriteRenderer> ().color = lipstic[GameManager.Instance.sample_color - 1];

		GameObject.Find ("outter_lipstic").transform.Find ("btn_cover").GetComponent<SpriteRenderer> ().color = lipstic [GameManager.Instance.sample_color - 1];
		GameObject.Find ("outter_lipstic").transform.Find ("btn_upper").GetComponent<SpriteRenderer> ().color = lipstic [GameManager.Instance.sample_color - 1];
    }

    void Update() 
    {
        // On Android, Unity reports the back button as KeyCode.Escape, so this also handles back.
        // It loads the scene at build index 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }


	/// <summary>
	/// Switches to the lipstick tool. Mascara and powder sponge slide out to x 6.51, the outer
	/// lipstick slides in to x 3.39, and Character returns to x 0 at scale 1. All tweens last 1 s.
	/// The final 2 s wait only delays when the coroutine ends, because nothing follows it.
	/// </summary>
	IEnumerator lipstic_scene()
	{
		innerGrid_Mascara.SetActive (false);
		outter_grid_lipstic.SetActive (true);
		indicator.SetActive (false);


		GameObject.Find ("btn1_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn3_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn2_stroke").GetComponent<SpriteRenderer> ().enabled = true;

		iTween.MoveTo (GameObject.Find ("mascara"), iTween.Hash ("x", 6.51f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("powder_spunch"), iTween.Hash ("x", 6.51f, "time", 1f, "easetype", iTween.EaseType.linear));
		mascara.SetActive (false);
		facePowder.SetActive (false);
		iTween.MoveTo (GameObject.Find ("outter_lipstic"), iTween.Hash ("x", 3.39f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Character"), iTween.Hash ("x", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Character"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (2f);
	}

	/// <summary>
	/// Opens the lipstick shade grid and zooms Character to x -3.07 at scale 2. Values 1 to 10
	/// choose red, purple, yellow, green, seaGreen, blue, black, brown, orange, pink in that order.
	/// Any other value leaves the swatches unchanged. Swatch i takes element i - 1 on both
	/// "cover"+i and "upper-part"+i. For example, a = 6 sets cover1 to cover6 from blue[0] to
	/// blue[5].
	/// </summary>
	void change_lipsticColor(int a)
	{
		// These are turned on first because the GameObject.Find lookups below only return active
		// objects.
		inner1.SetActive (true);
		inner2.SetActive (true);
		inner3.SetActive (true);
		inner4.SetActive (true);
		inner5.SetActive (true);
		inner6.SetActive (true);

		innerGrid_Mascara.SetActive (false);
		innerGrid_Facepowder.SetActive (false);
		indicator.SetActive (false);
		indicator_lips.SetActive (true);
		indicator_face.SetActive (false);

		iTween.MoveTo (GameObject.Find ("Character"), iTween.Hash ("x", -3.07f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Character"), iTween.Hash ("x", 2f, "y", 2f, "time", 1f, "easetype", iTween.EaseType.linear));

		if (a == 1) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = red[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = red[i-1];
			}
		}
		if (a == 2) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = purple[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = purple[i-1];
			}
		}
		if (a == 3) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = yellow[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = yellow[i-1];
			}
		}
		if (a == 4) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = green[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = green[i-1];
			}
		}
		if (a == 5) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = seaGreen[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = seaGreen[i-1];
			}
		}
		if (a == 6) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = blue[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = blue[i-1];
			}
		}
		if (a == 7) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = black[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = black[i-1];
			}
		}
		if (a == 8) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = brown[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = brown[i-1];
			}
		}
		if (a == 9) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = orange[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = orange[i-1];
			}
		}
		if (a == 10) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("cover" + i).GetComponent<SpriteRenderer> ().color = pink[i-1];
				GameObject.Find ("upper-part" + i).GetComponent<SpriteRenderer> ().color = pink[i-1];
			}
		}
	}



	/// <summary>
	/// Applies lipstick swatch a. Both btn_cover and btn_upper of the outer lipstick take the color
	/// of "cover"+a. It also moves the highlight from btn2 to btn3 and enables the tk2dButton on
	/// "btn_3".
	/// </summary>
	void change_shade(int a)
	{
		GameObject.Find ("btn2_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn3_stroke").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("btn_3").GetComponent<tk2dButton>().enabled = true;

		// The swatch is looked up again by name, so "cover"+a must exist and be active. For
		// example, a = 4 reads cover4.
		GameObject.Find ("outter_lipstic").transform.Find("btn_cover").GetComponent<SpriteRenderer>().color = GameObject.Find("cover" + a).GetComponent<SpriteRenderer>().color;
		GameObject.Find ("outter_lipstic").transform.Find("btn_upper").GetComponent<SpriteRenderer>().color = GameObject.Find("cover" + a).GetComponent<SpriteRenderer>().color;
	}

	/// <summary>
	/// Switches to the face powder tool. It hides the lipstick swatches and shows the powder grid,
	/// resets Character to x 0 at scale 1, and moves the outer lipstick out to x 5.4 over 2 s. The
	/// mascara goes to x 6.51 and the sponge comes in to x -0.15.
	/// </summary>
	IEnumerator select_facepowder()
	{
		inner1.SetActive (false);
		inner2.SetActive (false);
		inner3.SetActive (false);
		inner4.SetActive (false);
		inner5.SetActive (false);
		inner6.SetActive (false);

		facepowderGrid.SetActive (true);

		outter_grid_lipstic.SetActive (false);
		mascara.SetActive (false);
		indicator_lips.SetActive (false);

		GameObject.Find ("btn1_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn3_stroke").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("btn2_stroke").GetComponent<SpriteRenderer> ().enabled = false;



		iTween.MoveTo (GameObject.Find ("Character"), iTween.Hash ("x", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Character"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("outter_lipstic"), iTween.Hash ("x", 5.4f, "time", 2f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("mascara"), iTween.Hash ("x", 6.51f, "time", 1f, "easetype", iTween.EaseType.linear));


		// Deactivated after the tweens above were started on objects found by name.
		// GameObject.Find would not see an inactive object.
		lipStic.SetActive (false);

		iTween.MoveTo (GameObject.Find ("powder_spunch"), iTween.Hash ("x", -0.15f, "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
	}



	/// <summary>
	/// The sponge is tinted from facepowderColor before any branch runs. Because of that, a b
	/// outside 1 to facepowderColor.Length throws before any swatch changes. Values 1 to 10 then
	/// choose red, blue, yellow, brown, seaGreen, orange, blue, black, pink, purple for layer_1 to
	/// layer_6.
	/// </summary>
	void change_facepowder(int b)
	{
		innerGrid_Facepowder.SetActive (true);

		innerGrid_Mascara.SetActive (false);
		inner1.SetActive (false);
		inner2.SetActive (false);
		inner3.SetActive (false);
		inner4.SetActive (false);
		inner5.SetActive (false);
		inner6.SetActive (false);

		indicator_face.SetActive (true);
		indicator.SetActive (false);
		indicator_lips.SetActive (false);

		// Example: b = 3 tints the sponge with facepowderColor[2], then the loop for 3 sets
		// layer_1 to layer_6 from yellow[0] to yellow[5].
		GameObject.Find ("powder_spunch").GetComponent<SpriteRenderer> ().color = facepowderColor[b-1];
		if (b == 1) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = red[i-1];
			}
		}
		if (b == 2) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = blue[i-1];
			}
		}
		if (b == 3) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = yellow[i-1];
			}
		}
		if (b == 4) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = brown[i-1];
			}
		}
		if (b == 5) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = seaGreen[i-1];
			}
		}
		if (b == 6) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = orange[i-1];
			}
		}
		if (b == 7) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = blue[i-1];
			}
		}
		if (b == 8) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = black[i-1];
			}
		}
		if (b == 9) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = pink[i-1];
			}
		}
		if (b == 10) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("layer_" + i).GetComponent<SpriteRenderer> ().color = purple[i-1];
			}
		}
	}

	/// <summary>
	/// Replaces the sponge tint from change_facepowder with the color of swatch "layer_"+a.
	/// </summary>
	void change_facepowder_shade(int a)
	{
		GameObject.Find ("powder_spunch").GetComponent<SpriteRenderer> ().color = GameObject.Find ("layer_" + a).GetComponent<SpriteRenderer> ().color;

	}

	/// <summary>
	/// Switches to the mascara tool. The highlight goes to btn1, the outer lipstick (2 s) and the
	/// sponge slide away, and the mascara slides to x 3.01. The mascara tool object is turned on
	/// only after the 1 s wait, once its tween has finished.
	/// </summary>
	IEnumerator select_mascara()
	{
		GameObject.Find ("btn1_stroke").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("btn3_stroke").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn2_stroke").GetComponent<SpriteRenderer> ().enabled = false;

		iTween.MoveTo (GameObject.Find ("outter_lipstic"), iTween.Hash ("x", 5.4f, "time", 2f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("powder_spunch"), iTween.Hash ("x", 6.51f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("mascara"), iTween.Hash ("x", 3.01f, "time", 1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		mascara.SetActive (true);
		lipStic.SetActive (false);
		facePowder.SetActive (false);

	}
		

	/// <summary>
	/// Tints the mascara's front and back with mascara_color[a - 1]. It runs the mascara Animator
	/// for 2 s while Character zooms to x -3.17 at scale 2. After the wait it stops the Animator,
	/// shows the mascara indicator, and fills innerm_1 to innerm_6. Values 1 to 9 choose blue,
	/// black, pink, red, blue, pink, brown, green, orange, so the swatch grid updates two seconds
	/// after the tint.
	/// </summary>
	IEnumerator change_mascara(int a)
	{
		innerGrid_Mascara.SetActive (true);

		innerGrid_Facepowder.SetActive (false);
		inner1.SetActive (false);
		inner2.SetActive (false);
		inner3.SetActive (false);
		inner4.SetActive (false);
		inner5.SetActive (false);
		inner6.SetActive (false);

		GameObject.Find ("mascara").transform.Find ("mascara_front").GetComponent<SpriteRenderer> ().color = mascara_color[a-1];
		GameObject.Find ("mascara").transform.Find ("mascara_back").GetComponent<SpriteRenderer> ().color = mascara_color[a-1];

		// The Animator is enabled only for the 2 s wait below and is disabled again after it.
		GameObject.Find ("mascara").GetComponent<Animator> ().enabled = true;

		iTween.MoveTo (GameObject.Find ("Character"), iTween.Hash ("x", -3.17f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Character"), iTween.Hash ("x", 2f, "y", 2f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);

		GameObject.Find ("mascara").GetComponent<Animator> ().enabled = false;

		indicator.SetActive (true);
		indicator_face.SetActive (false);
		indicator_lips.SetActive (false);

		if (a == 1) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = blue[i-1];
			}
		}
		if (a == 2) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = black[i-1];
			}
		}
		if (a == 3) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = pink[i-1];
			}
		}
		if (a == 4) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = red[i-1];
			}
		}
		if (a == 5) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = blue[i-1];
			}
		}
		if (a == 6) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = pink[i-1];
			}
		}
		if (a == 7) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = brown[i-1];
			}
		}
		if (a == 8) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = green[i-1];
			}
		}
		if (a == 9) 
		{
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find ("innerm_" + i).GetComponent<SpriteRenderer> ().color = orange[i-1];
			}
		}

	}

	/// <summary>
	/// Copies the color of swatch "innerm_"+b onto both mascara parts. It also enables the
	/// tk2dButton on the "lipstic" object.
	/// </summary>
	void change_mascara_shade(int b)
	{
		GameObject.Find("lipstic").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("mascara").transform.Find ("mascara_front").GetComponent<SpriteRenderer> ().color = GameObject.Find ("innerm_" + b).GetComponent<SpriteRenderer> ().color;
		GameObject.Find ("mascara").transform.Find ("mascara_back").GetComponent<SpriteRenderer> ().color = GameObject.Find ("innerm_" + b).GetComponent<SpriteRenderer> ().color;

	}

	/// <summary>
	/// The tools are checked in the order lipstick, mascara, face powder, and only the first active
	/// one is affected. Resume restarts any tween that stop_outterGlow paused. RotateBy then starts
	/// a looping rotation about z: 10 degrees per loop at speed 100, with linear easing.
	/// </summary>
	void rotate_outterGlow()
	{
		if (lipStic.activeInHierarchy) 
		{
			iTween.Resume (GameObject.Find ("outter_grid_lipstic"));
		} 
		else if(mascara.activeInHierarchy)
		{
			iTween.Resume (GameObject.Find ("outter_grid_mascara"));
		}
		else if(facePowder.activeInHierarchy)
		{
			iTween.Resume (GameObject.Find ("outter_grid_facepowder"));
		}


		if (lipStic.activeInHierarchy) 
		{
			iTween.RotateBy (GameObject.Find ("outter_grid_lipstic"), iTween.Hash ("z", 10f, "speed", 100f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		} 
		else if(mascara.activeInHierarchy)
		{
			iTween.RotateBy (GameObject.Find ("outter_grid_mascara"), iTween.Hash ("z", 10f, "speed", 100f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
		else if(facePowder.activeInHierarchy)
		{
			iTween.RotateBy (GameObject.Find ("outter_grid_facepowder"), iTween.Hash ("z", 10f, "speed", 100f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
	}

	/// <summary>
	/// Uses the same order of checks as rotate_outterGlow, so it pauses the grid that
	/// rotate_outterGlow started.
	/// </summary>
	void stop_outterGlow()
	{
		if (lipStic.activeInHierarchy) 
		{
			iTween.Pause (GameObject.Find ("outter_grid_lipstic"));
		} 
		else if(mascara.activeInHierarchy)
		{
			iTween.Pause (GameObject.Find ("outter_grid_mascara"));
		}
		else if(facePowder.activeInHierarchy)
		{
			iTween.Pause (GameObject.Find ("outter_grid_facepowder"));
		}
	}


	/// <summary>
	/// Shows an ad and disables the home button so further taps do nothing.
	/// LoadingScene.SceneNumber is set to 0 before "LoadingScene" is loaded.
	/// </summary>
	void home_btn()
	{
        DorbeVan.ShowUnityAd();

		GameObject.Find ("home").GetComponent<tk2dButton> ().enabled = false;
		LoadingScene.SceneNumber = 0;
		Application.LoadLevel("LoadingScene");

	}
}
