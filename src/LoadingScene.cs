using UnityEngine;

/// <summary>
/// Script of the loading scene. Every scene sets SceneNumber before it loads "LoadingScene", and
/// on arrival this loads that build scene.
/// </summary>
public class LoadingScene : MonoBehaviour {
	public static int SceneNumber;

	void Start () {
		Application.LoadLevel (SceneNumber);
	}
}
