/*
 * Arriving from the menu shows the level-one panel when MissionNo is 200, or else the other-level
 * panel; any other arrival shows task text, the skip button and zombie info.
 */
using UnityEngine;

public class StartLevel_info : MonoBehaviour {

	public GameObject Level_One_info;
	public GameObject other_level_info;
	public GameObject SkipButton;
	void Start () {
		if(PlayerPref.IsComeFromMenu)
		{
			if(PlayerPref.MissionNo == 200){

				Level_One_info.SetActive(true);
				Invoke("leveloneinfo", 0.05f);
			}
			else{
				other_level_info.SetActive(true);
			}
		}
		else
		{
			gameObject.GetComponent<GP_animation>().TargetTaskTextShow();
			SkipButton.SetActive(true);
			GameObject.Find("GP_Manager").GetComponent<LevelZombieInfo>().startinfo();
		}
		// Cleared on every start, so the next load without the menu takes the task-text path.
		PlayerPref.IsComeFromMenu = false;
	}

	void leveloneinfo()
	{
		Level_One_info.GetComponent<Info> ().newsd();
	}
}
