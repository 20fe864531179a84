using UnityEngine;

/// <summary>
/// Both flags can be set, so one click can toggle fullscreen and also open URL.
/// </summary>
public class OtherButton : MonoBehaviour {
	public bool FSButton;
	public bool LinkButton;
	// Website Link
	public string URL;
	/// <summary>
	/// Execute does not read this flag.
	/// </summary>
	public bool clicked;

	// Sets the Button to be clicked
	public void SetClicked () {
		clicked = true;
	}

	// Changes the bool back to false
	public void SetUnclicked() {
		clicked = false;
	}

	// Executes the action of the button
	public void Execute() {
		if (FSButton)
		{
			// toggle fullscreen
			Screen.fullScreen = !Screen.fullScreen;
		}
		if (LinkButton)
		{
			Application.OpenURL (URL);
		}
	}
}
