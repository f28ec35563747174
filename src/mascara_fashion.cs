/*
 * Fades this sprite toward the mascara's "mascara_back" color while the object named "mascara"
 * stays inside its trigger. It also hides the indicator and plays the "eye-lashes" sound if that
 * sound is not already playing.
 */
using UnityEngine;

public class mascara_fashion : MonoBehaviour 
{
	float range;
	public GameObject indicator;
	void Start () 
    {
	}

	
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.name == "mascara")
		{
			Debug.Log ("hello");
			indicator.SetActive (false);
			if (!GameObject.Find ("eye-lashes").GetComponent<AudioSource> ().isPlaying)
				GameObject.Find ("eye-lashes").GetComponent<AudioSource> ().Play ();
		Color c = col.gameObject.transform.Find ("mascara_back").gameObject.GetComponent<SpriteRenderer> ().color;
		
			Color b = Color.Lerp (this.gameObject.GetComponent<SpriteRenderer> ().color, c, range);

			this.gameObject.GetComponent<SpriteRenderer> ().color = b;
			// Each stay call lerps from the already blended color, and the fraction grows by
			// deltaTime/100. With a 0.02 s step that is 0.0002 per call.
			range = range + Time.deltaTime / 100;

		}
	}
}
