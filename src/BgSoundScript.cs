/*
 * Keeps the object it is attached to alive across scene loads.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour {

    // Use this for initialization
    void Start () {
        DontDestroyOnLoad(gameObject);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
