/*
 * Shows an exit confirmation panel when Escape is held, tinted a random colour from arrayOfColors,
 * and hides whichever of the three main-page objects are assigned. NoButton reverses this,
 * YesButton quits, and the rate and more-fun buttons open the Android URLs, each after a click
 * sound.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;



public class ExitPopUp : MonoBehaviour {
	public GameObject ExitPopBg;

	public GameObject playOfMainPage;
	public GameObject rateOfMainPage;
	public GameObject moreFunOfMainPage;

	public Color[] arrayOfColors= new Color[7];

	public AudioSource buttonAudioSource;
	public AudioClip buttonClickSound;


	public string RateUs_Android;
	public string MoreFun_Android;
	public string RateUs_iOS;
	public string MoreFun_iOS;


	void Start () {

		ExitPopBg.SetActive (false);
	}

	void Update () {


		if(Input.GetKey(KeyCode.Escape))
		{
			// GetKey stays true on every frame Escape is held, so this check stops the panel from
			// being re-tinted each frame.
			if(!ExitPopBg.activeSelf)
			{
				// Random.Range with ints excludes the upper bound, so with 7 colours the index
				// runs from 0 to 6.
				ExitPopBg.GetComponent<Image>().color=arrayOfColors[Random.Range(0,arrayOfColors.Length)];
				Debug.Log("Exit Button Pressed");
				ExitPopBg.SetActive(true);

				if(playOfMainPage!=null){
					playOfMainPage.SetActive(false);
				}
				if(rateOfMainPage!=null){
					rateOfMainPage.SetActive(false);
				}
				if(moreFunOfMainPage!=null){
					moreFunOfMainPage.SetActive(false);
				}
			}

		}

	}
	public void YesButton(){
		buttonAudioSource.PlayOneShot(buttonClickSound);

		Application.Quit ();

	}
	public void NoButton(){
		buttonAudioSource.PlayOneShot(buttonClickSound);
		ExitPopBg.GetComponent<Image>().color=Color.white;
		ExitPopBg.SetActive (false);

		if(playOfMainPage!=null){
			playOfMainPage.SetActive(true);
		}
		if(rateOfMainPage!=null){
			rateOfMainPage.SetActive(true);
		}
		if(moreFunOfMainPage!=null){
			moreFunOfMainPage.SetActive(true);
		}

	}

	public void rateButton(){
		buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.OpenURL (RateUs_Android);

	}
	public void moreFunButton(){
		buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.OpenURL (MoreFun_Android);
	}



}
