using UnityEngine;

/// <summary>
/// Data of every mission; index n-1 holds mission n. Loading copies one mission into PlayerPref.
/// </summary>
public class AllMissionInfo : MonoBehaviour {
	public string[] MissionTask;
	public string[] MissionName;
	public int[] TotalKillInMission;
}
