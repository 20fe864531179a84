using UnityEngine;
using System.Collections;

public class LoadSceneButton : MonoBehaviour {
	public int SceneID;
	LoadingScreen LS;

	/// <summary>
	/// A LoadingScreen must be on the main camera.
	/// </summary>
	void Start() {
		// Gets component from main camera
		LS = Camera.main.gameObject.GetComponent <LoadingScreen> ();
	}

	public void StartLoading () {
		// Start fading to black and load after fadeout
		LS.StopAllCoroutines();
		StartCoroutine(LS.FadeToBlack());
		StartCoroutine(Load());
	}

	// Fullscreen
	void Update() {
		// Any scene with this button toggles fullscreen on F.
		if (Input.GetKeyDown (KeyCode.F)) {
			// toggle fullscreen
			Screen.fullScreen = !Screen.fullScreen;
		}
	}

	IEnumerator Load() {
		while (true)
		{
			// This loops as long as the fade is not 1 (or completely opaque)
			if (LS.fadeCol.a != 1) yield return new WaitForSeconds (Time.deltaTime);
			// When the level is completely black, its time to load the new level
			else
			{
				// SceneID is a build index.
				Application.LoadLevel(SceneID);
				break;
			}
		}
	}
}
