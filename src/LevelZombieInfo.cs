using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On GP_Manager: shows the mission's name and how many enemies it holds.
/// </summary>
public class LevelZombieInfo : MonoBehaviour {
	public Text MissionName, TotalEnemy;

	public void startinfo(){
		MissionName.text = PlayerPref.MissionName;
		TotalEnemy.text = PlayerPref.TotalEnemy.ToString ();
	}
}
