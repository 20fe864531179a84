using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on the main camera and fades the screen to black before LoadSceneButton loads a scene.
/// </summary>
public class LoadingScreen : MonoBehaviour {
	public Color fadeCol = new Color (0, 0, 0, 0);

	// Raises the alpha each frame until it is exactly 1, which LoadSceneButton waits for.
	public IEnumerator FadeToBlack () {
		while (fadeCol.a < 1) {
			fadeCol.a = Mathf.Clamp01 (fadeCol.a + Time.deltaTime);
			yield return null;
		}
	}

	void OnGUI () {
		GUI.color = fadeCol;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
