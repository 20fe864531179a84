using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On Level_One_info: fills the level-one info with the mission's name and task.
/// </summary>
public class Info : MonoBehaviour {
	public Text MissionName, MissionTask;

	public void newsd(){
		MissionName.text = PlayerPref.MissionName;
		MissionTask.text = PlayerPref.MissionTask;
	}
}
