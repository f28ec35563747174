/*
 * Tints this sprite toward a lipstick's "btn_cover" color while an object named "outter_lipstic"
 * stays in the trigger. It also hides the indicator and plays the "lips" sound if that sound is
 * idle.
 */
using UnityEngine;

public class lips_color : MonoBehaviour {
	public GameObject outter_grid_lipstic;
	float range;
	public GameObject indicator_lips;
	
	// Use this for initialization
	void Start () {

	}


	void OnTriggerStay(Collider col)
	{

		if (col.gameObject.name == "outter_lipstic") {
			indicator_lips.SetActive (false);
			if (!GameObject.Find ("lips").GetComponent<AudioSource> ().isPlaying)
				GameObject.Find ("lips").GetComponent<AudioSource> ().Play ();
			Color lipstic_color = col.gameObject.transform.Find ("btn_cover").gameObject.GetComponent<SpriteRenderer> ().color;
			Color final = Color.Lerp (gameObject.GetComponent<SpriteRenderer> ().color, lipstic_color, range);
			gameObject.GetComponent<SpriteRenderer> ().color = final;
			// range starts at zero and never resets, so blending strengthens over time; one second
			// of contact adds only 0.01.
			range += Time.deltaTime / 100;

		}
	}


}
