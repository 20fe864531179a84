using UnityEngine;
using UnityEngine.UI;

public class GP_animation : MonoBehaviour {
	public Text TargetTaskText;

	// Shows the level's target task.
	public void TargetTaskTextShow(){
		TargetTaskText.text = PlayerPref.MissionTask;
		TargetTaskText.gameObject.SetActive (true);
	}
}
