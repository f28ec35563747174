/*
 * Animates the menu in as a timed sequence and keeps two particle effects playing. It also holds
 * play, rate and more handlers, which have no caller in this class.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class main_menue : MonoBehaviour
{
	/// <summary>
	/// Each wait equals its tween's time, so the title, character and play button arrive one after
	/// another. The button's Animator starts only after the button has landed.
	/// </summary>
	IEnumerator Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
		//title_move_down
		iTween.MoveTo(GameObject.Find("title"), iTween.Hash("y", -0.23f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(2);
		//char_move right
		iTween.MoveTo(GameObject.Find("character"), iTween.Hash("x", -0.35f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		//button_move_up
		iTween.MoveTo (GameObject.Find ("play_button"), iTween.Hash("y", -2.1f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(2);
		GameObject.Find ("play_button").GetComponent<Animator>().enabled = true;
	}

	void Update()
	{
		// Both systems are looked up by name and told to Play on every frame.
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
	}
	void play_button(){
		// SceneNumber 1 is set before LoadingScene is loaded.
		LoadingScene.SceneNumber=1;
			Application.LoadLevel("LoadingScene");
	}

	void rate_us_fun(){
		// Opens a fixed store listing through the platform's URL handler.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.valtalin.India.nmakeup.factorycom.valtalin.Indian.makeup.factory");
	}
	void more_fun(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=cyretro");
	}

}
