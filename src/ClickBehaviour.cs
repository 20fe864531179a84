using UnityEngine;

/// <summary>
/// On left click, sends a ray up to 100 units and dispatches by layer: layer 11 loads a scene and
/// layer 12 runs an OtherButton.
/// </summary>
public class ClickBehaviour : MonoBehaviour {
	public Camera cam;
	Ray ray = new Ray();

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			// Gets mouse-position on screen and sends ray
			if (cam) {
				ray = cam.ScreenPointToRay (Input.mousePosition);
			}
			else {
				// When cam is unassigned, Camera.main is used.
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			}

			// Check if ray hits the collider
			var hit = new RaycastHit ();
			if (Physics.Raycast(ray, out hit, 100f)) {
				// Layer 11 objects are expected to carry LoadSceneButton and layer 12 objects
				// OtherButton. Without it, GetComponent returns null and the call throws.
				if (hit.transform.gameObject.layer == 11)
					hit.transform.gameObject.GetComponent <LoadSceneButton> ().StartLoading ();
				else if (hit.transform.gameObject.layer == 12)
				{
					// first set the button to be clicked, then execute the script
					hit.transform.gameObject.GetComponent <OtherButton> ().SetClicked ();
					hit.transform.gameObject.GetComponent <OtherButton> ().Execute();
				}
			}
		}
	}
}
