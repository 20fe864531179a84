using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game state shared by the menu and the level scene. The shop adds to the cached coin and medal
/// totals, so they start from the saved "TotalDoller" and "TotalMedal".
/// </summary>
public static class PlayerPref {
	public static int TotalDoller = PlayerPrefs.GetInt("TotalDoller");
	public static int TotalMedal = PlayerPrefs.GetInt("TotalMedal");
	public static int TotalQuest;

	public static int LevelNo;
	public static int MissionNo;
	public static int TotalEnemy;
	public static string MissionTask;
	public static string MissionName;
	public static Slider Menu_Loading;

	public static bool IsComeFromMenu;
	public static bool IsReplayGame;
	public static bool is_apply_chang;
	public static bool isMinesTextShow;
}
