using UnityEngine;

/// <summary>
/// On GP_Manager: moves in the notices of a nearby suicide bomber and of nearby mines.
/// </summary>
public class ExtraItemADs : MonoBehaviour {
	public GAui ExtraText, MinesNearby;

	public void ExtraTextShow_in(){
		ExtraText.MoveIn (GUIAnimSystem.eGUIMove.Self);
	}
	public void MinesNearby_in(){
		MinesNearby.MoveIn (GUIAnimSystem.eGUIMove.Self);
	}
}
