using UnityEngine;

/// <summary>
/// Sits on the menu object beside Loading and MM_Animation and hands them the LevelSelection.
/// </summary>
public class MM_manager : MonoBehaviour {
	public LevelSelection OBLevelselection;

	public void ShoptoMenu(){
		OBLevelselection.btn_shoptomainmenu ();
	}
}
