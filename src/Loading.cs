/*
 * Loads the gameplay scene for a chosen level and shows its progress on a slider taken from the
 * level-select screen. LoadLevel copies the level's mission data into PlayerPref fields, shows
 * that level's slider and starts an async load of scene 1. Update then copies the load progress
 * into the slider each frame. It also hides ten ad objects while the ad type is 0.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	AsyncOperation async;
	bool is_open_scene;

	public AllMissionInfo info;

	void Start(){
		is_open_scene = false;
	}

	public GameObject ad1,ad2,ad3,ad4,ad5;

	public GameObject ad6,ad7,ad8,ad9,ad10;
	void Update(){

		if (ADManager._instance.getGGType() == 0){
			ad1.SetActive(false);
			ad2.SetActive(false);
			ad3.SetActive(false);
			ad4.SetActive(false);
			ad5.SetActive(false);
			ad6.SetActive(false);
			ad7.SetActive(false);
			ad8.SetActive(false);
			ad9.SetActive(false);
			ad10.SetActive(false);
		}


		// The flag is set in the same call that starts the coroutine, so async is already assigned
		// whenever this runs.
		if(is_open_scene == true){
			PlayerPref.Menu_Loading.value = async.progress;
		}
	}
	IEnumerator LoadScene(int sceneIndex){
			async = Application.LoadLevelAsync(sceneIndex);
			yield return async;
	}

	/// <summary>
	/// levelNo is 1-based; index levelNo-1 must exist in LoadingSlder, MissionTask, MissionName
	/// and TotalKillInMission.
	/// </summary>
	public void LoadLevel(int levelNo) {

		PlayerPref.LevelNo = levelNo;
		PlayerPref.MissionNo = levelNo;
		// The slider comes from the LevelSelection held by the MM_manager on this object.
		PlayerPref.Menu_Loading = gameObject.GetComponent<MM_manager>().OBLevelselection.LoadingSlder[levelNo-1];
		PlayerPref.MissionTask = info.MissionTask[levelNo-1];
		PlayerPref.MissionName = info.MissionName[levelNo-1];
		PlayerPref.TotalEnemy = info.TotalKillInMission[levelNo-1];
		gameObject.GetComponent<MM_manager>().OBLevelselection.LoadingSlder[levelNo-1].gameObject.SetActive(true);
		is_open_scene = true;
		StartCoroutine(LoadScene(1));
		PlayerPref.IsComeFromMenu = true;
		PlayerPref.IsReplayGame = false;
	}
	
}
