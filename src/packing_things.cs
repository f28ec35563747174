/*
 * Packs items dropped onto the box. When this object is named "box" and an entering collider's
 * object has a known name, the indicator is hidden and that item's Drag component is destroyed so
 * it can't be dragged again. iTween then scales and moves the item over 3 s into a fixed slot.
 * Names not in the list, and objects not named "box", are ignored.
 */
using UnityEngine;

public class packing_things : MonoBehaviour 
{
	public GameObject indicator;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The six moulds shrink to 0.4 and go to y 0.61, with x stepping by 0.28 from -0.26 (mould-1)
	/// to 1.14 (mould-6). Mascara and face-powder shrink to 0.55 and have their own slots at
	/// (-0.58, 0.44) and (0.03, 0.27).
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		Debug.Log ("enter");
		if (this.gameObject.transform.name == "box") 
		{
			if (other.gameObject.transform.name == "mould-1") 
			{
				indicator.SetActive (false);
				// Each branch finds its item again by name instead of using other, so the item
				// must be active and uniquely named for the right object to be packed.
				Destroy (GameObject.Find ("mould-1").GetComponent<Drag> ());
				iTween.ScaleTo (GameObject.Find ("mould-1"), iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 3f, "easetype", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("mould-1"), iTween.Hash("x", -0.26f, "y", 0.61f, "time", 3f, "easetype", iTween.EaseType.linear));

			} 
			if (other.gameObject.transform.name == "mould-2") 
			{
				indicator.SetActive (false);
				Destroy (GameObject.Find ("mould-2").GetComponent<Drag> ());
				iTween.ScaleTo (GameObject.Find ("mould-2"), iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 3f, "easetype", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("mould-2"), iTween.Hash("x", 0.02f, "y", 0.61f, "time", 3f, "easetype", iTween.EaseType.linear));
			} 
			if (other.gameObject.transform.name == "mould-3") 
			{
				indicator.SetActive (false);
				Destroy (GameObject.Find ("mould-3").GetComponent<Drag> ());
				iTween.ScaleTo (GameObject.Find ("mould-3"), iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 3f, "easetype", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("mould-3"), iTween.Hash("x", 0.3f, "y", 0.61f, "time", 3f, "easetype", iTween.EaseType.linear));
			} 
			if (other.gameObject.transform.name == "mould-4") 
			{
				indicator.SetActive (false);
				Destroy (GameObject.Find ("mould-4").GetComponent<Drag> ());
				iTween.ScaleTo (GameObject.Find ("mould-4"), iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 3f, "easetype", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("mould-4"), iTween.Hash("x", 0.58f, "y", 0.61f, "time", 3f, "easetype", iTween.EaseType.linear));
			} 
			if (other.gameObject.transform.name == "mould-5") 
			{
				indicator.SetActive (false);
				Destroy (GameObject.Find ("mould-5").GetComponent<Drag> ());
				iTween.ScaleTo (GameObject.Find ("mould-5"), iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 3f, "easetype", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("mould-5"), iTween.Hash("x", 0.86f, "y", 0.61f, "time", 3f, "easetype", iTween.EaseType.linear));
			} 
			if (other.gameObject.transform.name == "mould-6") 
			{
				indicator.SetActive (false);
				Destroy (GameObject.Find ("mould-6").GetComponent<Drag> ());
				iTween.ScaleTo (GameObject.Find ("mould-6"), iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 3f, "easetype", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("mould-6"), iTween.Hash("x", 1.14f, "y", 0.61f, "time", 3f, "easetype", iTween.EaseType.linear));
			} 
			if (other.gameObject.transform.name == "mascara") 
			{
				indicator.SetActive (false);
				Destroy (GameObject.Find ("mascara").GetComponent<Drag> ());
				iTween.ScaleTo (GameObject.Find ("mascara"), iTween.Hash ("x", 0.55f, "y", 0.55f, "time", 3f, "easetype", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("mascara"), iTween.Hash("x", -0.58f, "y", 0.44f, "time", 3f, "easetype", iTween.EaseType.linear));
			} 
			if (other.gameObject.transform.name == "face-powder") 
			{
				indicator.SetActive (false);
				Destroy (GameObject.Find ("face-powder").GetComponent<Drag> ());
				iTween.ScaleTo (GameObject.Find ("face-powder"), iTween.Hash ("x", 0.55f, "y", 0.55f, "time", 3f, "easetype", iTween.EaseType.linear));
				iTween.MoveTo (GameObject.Find ("face-powder"), iTween.Hash("x", 0.03f, "y", 0.27f, "time", 3f, "easetype", iTween.EaseType.linear));
			} 
		}
		

	
	}
}
