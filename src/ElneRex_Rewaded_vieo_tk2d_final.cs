using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Keeps an item locked behind a rewarded video until the video is watched to the end; the unlock
/// is saved under the object's name.
/// </summary>
public class ElneRex_Rewaded_vieo_tk2d_final : MonoBehaviour 
{
	SpriteRenderer gameObjectRenderer;
	BoxCollider myBoxCollider;
	
	public GameObject RewardedPopUp;	// Drag "Rewarded PopUp" from scene Hierarchy and assign to all scripts
	public GameObject videoIcon;		// Locked  video icon which render on object when adds is not ready
	
	public Sprite lockIcon;	// lock icon which render on object when adds is not ready
	Sprite videoIconSprite; // Assign video icon at runtime
	private string placementId = "rewardedVideo";
	private bool adAvailable;

	void Start()
	{// Get components references at runtime
		gameObjectRenderer = GetComponent<SpriteRenderer>();
		myBoxCollider = GetComponent<BoxCollider>();
		videoIconSprite = videoIcon.GetComponent<SpriteRenderer>().sprite;

		// Objects sharing a name share one unlock, since the GameObject name is the PlayerPrefs
		// key.
		if (PlayerPrefs.GetInt(gameObject.name) == 1)
		{// PlayerPref is set in HandleShowResult when the ad completes correctly, this will make enable collider again and let you to play this level

			// Destroy only takes effect at the frame's end; turning the component off keeps this
			// frame's Update from touching the destroyed videoIcon.
			enabled = false;
			Destroy(GetComponent<ElneRex_Rewaded_vieo_tk2d_final>());
			gameObjectRenderer.color = new Color(1, 1, 1, 1);
			Destroy(videoIcon);
			videoIcon = null;

			GetComponent<BoxCollider>().enabled = true;
			GetComponent<tk2dButton>().enabled = true;
		}
	}

	void OnMouseDown()
	{// if instanciate addObject and mouseDown then HandleShowResult called

		Debug.Log ("Clicked");

		// adAvailable is refreshed each frame in Update, so a click uses that frame's readiness.
		if (adAvailable)
		{// if adds is avaliable

			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleShowResult;
			Advertisement.Show(placementId, options);
		} 
		else
		{// if adds is not avaliable

			// Rewinding first, & playing agin the animation
			RewardedPopUp.GetComponent<Animator> ().enabled = true;
			// Rebind resets the popup so the animation replays from the start on every tap.
			RewardedPopUp.GetComponent<Animator> ().Rebind ();
			RewardedPopUp.GetComponent<Animator> ().Play ("RewardedPop");
		}
	}

	void Update()
	{// Update are used to update Render and Logic

		// Without a BoxCollider, Update skips the ad check, so the icon and tint never change.
		if (!myBoxCollider) 
		{
			return;
		}
		 adAvailable = Advertisement.IsReady(placementId);
	
		if(!adAvailable)
		{
			// Render video locked icon on gameObject
			videoIcon.GetComponent<SpriteRenderer>().sprite = lockIcon;

			// Darkened tint marks the item as locked while no video is ready.
			gameObjectRenderer.color = new Color(0.23529412f, 0.19607843f, 0.19607843f, 1f);

		}
		else
		{
			// Render video icon on gameObject
			videoIcon.GetComponent<SpriteRenderer>().sprite = videoIconSprite;
			gameObjectRenderer.color = new Color(1,1,1,1);
		}

		
		
	}

	
	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:

			Debug.Log ("-----------------------------Video completed - Offer a reward to the player-----------------------");

			// Only a Finished result saves the unlock; Skipped and Failed leave the item locked.
			PlayerPrefs.SetInt(gameObject.name, 1);

			Destroy(GetComponent<ElneRex_Rewaded_vieo_tk2d_final>());
			gameObjectRenderer.color = new Color(1,1,1,1);
			Destroy(videoIcon);
			videoIcon = null;


			GetComponent<BoxCollider>().enabled = true;
			
			
			GetComponent<tk2dButton>().enabled = true;
			break;
			
		case ShowResult.Skipped:
			
			Debug.LogWarning ("------------------------Video was skipped - Do NOT reward the player-------------------------------");
			break;
			
		case ShowResult.Failed:
			
		
			Debug.LogError ("---------------------------------Video failed to show-------------------------------------");
			break;
		}
	}
}
