/*
 * Builds up to 100 quest rows, works out each unfinished quest's progress percentage from lifetime
 * stats in PlayerPrefs, and shows the rows on this object's children. Start fills QuestTask labels
 * from Target and stores each percentage under a "Temp_percentage =" key plus the task index. It
 * then matches children named "quest1 (1)", "quest1 (2)" and so on to task indices 0, 1 and so on.
 * The rows are sorted by percentage, highest first, and LogItems writes row i of the sorted list
 * onto the i-th matched child, so which slot shows which task changes with progress. resetQuest
 * rebuilds the rows from the stored percentages without recomputing them and relies on QuestTask
 * having been filled by Start.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq; // using this library for sorting
using UnityEngine.UI;

public class Quest : MonoBehaviour {

	// --------------------------------------
	// KILL X ZOMBIE in Total
	// Time Played : Reach X (minutes)
	// Complete Level 1-10
	// Headshot X times
	// Kill X Zombies with Sniper
	// Kill X Zombies with Shotgun
	// Kill X Zombies with M4
	// Kill X Zombies with pistol
	// Kill X Zombies with AK47
	// Kill X Zombies with MP5
	// Kill X Zombies with FNP-45
	// Complete Level 11-20
	// Distance Shot : Accumulate X meters
	// ----------------------------------------

	private int totalquest;
	public int[] Percentage_accievemetn;

	/// <summary>
	/// Medal reward per task index, read at the same index as QuestTask, so it needs an entry for
	/// every matched child.
	/// </summary>
	public int[] medal;
	/// <summary>
	/// Row data for each matched child, rebuilt and sorted by Start and resetQuest; its order after
	/// sorting decides which slot shows which task.
	/// </summary>
	public List<QuestItem> items = new List<QuestItem>();
	/// <summary>
	/// Matched child objects in hierarchy order; slot i shows items[i] after sorting, so this list
	/// and items are filled together and keep the same count.
	/// </summary>
	public List<GameObject> quest = new List<GameObject>();
	public List<Text> TxtTarget = new List<Text>();
	public string[] QuestTask;
	/// <summary>
	/// Goal per task index, read at every index 0 through 99 in Start, so it must hold at least 100
	/// entries; a goal of 0 gives that task 0% instead of dividing by zero.
	/// </summary>
	public int[] Target;

	private List<int> percentage_acievement = new List<int>();
	/// <summary>
	/// Shows PlayerPref.TotalQuest with two digits, e.g. 3 becomes "03".
	/// </summary>
	public Text TextTotalQuest;


	public bool isRestData = true;


	void Start()
	{
		QuestTask = new string[100];

		// Task index t picks its category by t % 10, following the list at the top of the class: 0
		// total kills, 1 minutes played, 2 levels 1-10, 3 headshots, 4 sniper, 5 to 7 other
		// weapons, 8 levels 11-20, 9 distance.
		QuestTask[0] = "击杀 " + Target[0] + " 僵尸";
		QuestTask[10] = "击杀 " + Target[10] + " 僵尸";
		QuestTask[20] = "击杀 " + Target[20] + " 僵尸";
		QuestTask[30] = "击杀 " + Target[30] + " 僵尸";
		QuestTask[40] = "击杀 " + Target[40] + " 僵尸";
		QuestTask[50] = "击杀 " + Target[50] + " 僵尸";
		QuestTask[60] = "击杀 " + Target[60] + " 僵尸";
		QuestTask[70] = "击杀 " + Target[70] + " 僵尸";
		QuestTask[80] = "击杀 " + Target[80] + " 僵尸";
		QuestTask[90] = "击杀 " + Target[90] + " 僵尸";

		QuestTask[1] = "忠实在线  " + Target[1] + "(分钟)";
		QuestTask[11] = "忠实在线  " + Target[11] + "(分钟)";
		QuestTask[21] = "忠实在线  " + Target[21] + "(分钟)";
		QuestTask[31] = "忠实在线  " + Target[31] + "(分钟)";
		QuestTask[41] = "忠实在线  " + Target[41] + "(分钟)";
		QuestTask[51] = "忠实在线  " + Target[51] + "(分钟)";
		QuestTask[61] = "忠实在线  " + Target[61] + "(分钟)";
		QuestTask[71] = "忠实在线  " + Target[71] + "(分钟)";
		QuestTask[81] = "忠实在线  " + Target[81] + "(分钟)";
		QuestTask[91] = "忠实在线  " + Target[91] + "(分钟)";

		// Level labels carry no Target value; index t is level t / 10 + 1, e.g. index 32 is level
		// 4.
		QuestTask[2]  = "通过关卡 1";
		QuestTask[12] = "通过关卡 2";
		QuestTask[22] = "通过关卡 3";
		QuestTask[32] = "通过关卡 4";
		QuestTask[42] = "通过关卡 5";
		QuestTask[52] = "通过关卡 6";
		QuestTask[62] = "通过关卡 7";
		QuestTask[72] = "通过关卡 8";
		QuestTask[82] = "通过关卡 9";
		QuestTask[92] = "通过关卡 10";

		QuestTask[3]  = Target[3] + " 爆头";
		QuestTask[13] = Target[13] + " 爆头";
		QuestTask[23] = Target[23] + " 爆头";
		QuestTask[33] = Target[33] + " 爆头";
		QuestTask[43] = Target[43] + " 爆头";
		QuestTask[53] = Target[53] + " 爆头";
		QuestTask[63] = Target[63] + " 爆头";
		QuestTask[73] = Target[73] + " 爆头";
		QuestTask[83] = Target[83] + " 爆头";
		QuestTask[93] = Target[93] + " 爆头";

		QuestTask[4]  = "狙击枪[" + Target[4] + "] 击杀" ;
		QuestTask[14] = "狙击枪[" + Target[14] + "] 击杀";
		QuestTask[24] = "狙击枪[" + Target[24] + "] 击杀";
		QuestTask[34] = "狙击枪[" + Target[34] + "] 击杀";
		QuestTask[44] = "狙击枪[" + Target[44] + "] 击杀";
		QuestTask[54] = "狙击枪[" + Target[54] + "] 击杀";
		QuestTask[64] = "狙击枪[" + Target[64] + "] 击杀";
		QuestTask[74] = "狙击枪[" + Target[74] + "] 击杀";
		QuestTask[84] = "狙击枪[" + Target[84] + "] 击杀";
		QuestTask[94] = "狙击枪[" + Target[94] + "] 击杀";

		QuestTask[5]  = "霞弹枪 [" + Target[5] + "] 击杀";
		QuestTask[15] = "霞弹枪 [" + Target[15] + "] 击杀";
		QuestTask[25] = "霞弹枪 [" + Target[25] + "] 击杀";
		QuestTask[35] = "霞弹枪 [" + Target[35] + "] 击杀";
		QuestTask[45] = "霞弹枪 [" + Target[45] + "] 击杀";

		// From index 50 on, slots 5, 6 and 7 change weapon, matching the m4Kills, m1911Kills and
		// fnpKills branches below instead of shotgunKills, ak47Kills and mp5Kills.
		QuestTask[55] = "卡宾枪 [" + Target[55] + "] 击杀";
		QuestTask[65] = "卡宾枪 [" + Target[65] + "] 击杀";
		QuestTask[75] = "卡宾枪 [" + Target[75] + "] 击杀";
		QuestTask[85] = "卡宾枪 [" + Target[85] + "] 击杀";
		QuestTask[95] = "卡宾枪 [" + Target[95] + "] 击杀";

		QuestTask[6]  = "自动步枪 [" + Target[6] + "] 击杀";
		QuestTask[16] = "自动步枪 [" + Target[16] + "] 击杀";
		QuestTask[26] = "自动步枪 [" + Target[26] + "] 击杀";
		QuestTask[36] = "自动步枪 [" + Target[36] + "] 击杀";
		QuestTask[46] = "自动步枪 [" + Target[46] + "] 击杀";

		QuestTask[56] = "半自动手枪 [" + Target[56] + "] 击杀";
		QuestTask[66] = "半自动手枪 [" + Target[66] + "] 击杀";
		QuestTask[76] = "半自动手枪 [" + Target[76] + "] 击杀";
		QuestTask[86] = "半自动手枪 [" + Target[86] + "] 击杀";
		QuestTask[96] = "半自动手枪 [" + Target[96] + "] 击杀";

		QuestTask[7]  = "冲锋枪 [" + Target[7] + "] 击杀";
		QuestTask[17] = "冲锋枪[" + Target[17] + "] 击杀";
		QuestTask[27] = "冲锋枪[" + Target[27] + "] 击杀";
		QuestTask[37] = "冲锋枪 [" + Target[37] + "] 击杀";
		QuestTask[47] = "冲锋枪 [" + Target[47] + "] 击杀";

		QuestTask[57] = "全自动手枪 [" + Target[57] + "] 击杀";
		QuestTask[67] = "全自动手枪 [" + Target[67] + "] 击杀";
		QuestTask[77] = "全自动手枪 [" + Target[77] + "] 击杀";
		QuestTask[87] = "全自动手枪 [" + Target[87] + "] 击杀";
		QuestTask[97] = "全自动手枪 [" + Target[97] + "] 击杀";

		// Index 8 + 10k is level 11 + k, e.g. 48 is level 15.
		QuestTask[8]  = "通过关卡 11";
		QuestTask[18] = "通过关卡 12";
		QuestTask[28] = "通过关卡 13";
		QuestTask[38] = "通过关卡 14";
		QuestTask[48] = "通过关卡 15";
		QuestTask[58] = "通过关卡 16";
		QuestTask[68] = "通过关卡 17";
		QuestTask[78] = "通过关卡 18";
		QuestTask[88] = "通过关卡 19";
		QuestTask[98] = "通过关卡 20";

		QuestTask[9]  = "远距离击杀 " +Target[9]+ "(米)";
		QuestTask[19] = "远距离击杀 " +Target[19]+ "(米)";
		QuestTask[29] = "远距离击杀 " +Target[29]+ "(米)";
		QuestTask[39] = "远距离击杀 " +Target[39]+ "(米)";
		QuestTask[49] = "远距离击杀 " +Target[49]+ "(米)";
		QuestTask[59] = "远距离击杀 " +Target[59]+ "(米)";
		QuestTask[69] = "远距离击杀 " +Target[69]+ "(米)";
		QuestTask[79] = "远距离击杀 " +Target[79]+ "(米)";
		QuestTask[89] = "远距离击杀 " +Target[89]+ "(米)";
		QuestTask[99] = "远距离击杀 " +Target[99]+ "(米)";
		{

			// Lifetime counters are read once before the loop; PlayerPrefs returns 0 for keys that
			// were never set.
			int totalKills= PlayerPrefs.GetInt("Total Enemies Kills In All Missions");
			int headShots = PlayerPrefs.GetInt ("Total HeadShot");
			float timePlayed = PlayerPrefs.GetFloat("Total Time Played");
			int sniperKills = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon Sniper");
			int m4Kills = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon M4");
			int ak47Kills = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon AK47");
			int shotgunKills = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon Shotgun");
			int m1911Kills = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon M1911");
			int mp5Kills = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon MP5");
			int fnpKills = PlayerPrefs.GetInt ("Total Enemies Kills By Weapon FNP");
			int distanceShot= PlayerPrefs.GetInt ("Total Distance Shot");
			int percentage;

			// Stored time is in seconds and only whole minutes count, e.g. 3725 s gives 62.
			float minutesPlayed= Mathf.Floor(timePlayed/60f);


			// Each index from 0 to 99 falls into exactly one category block below, so each pass
			// writes at most one percentage.
			for (int t = 0; t < QuestTask.Length; t++) 
			{
				
				//-- KILL X ZOMBIE in Total -----
				if(t==0||t==10||t==20||t==30||t==40||t==50||t==60||t==70||t==80||t==90)

				{
					
					// A nonzero "TaskCompleted" flag skips the task, so its Temp_percentage keeps
					// whatever was last stored.
					if(PlayerPrefs.GetInt("TaskCompleted"+t )==0)
					{

						if (Target [t] !=0) 
						{
							// Integer math truncates and is not capped: 150 kills against a goal
							// of 100 gives 150, and 33 against 100 gives 33.
							percentage = totalKills * 100 / Target [t];
						} 
						else 
						{

							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);

					}
				}

				//----- Time Play -----
				if(t==1||t==11||t==21||t==31||t==41||t==51||t==61||t==71||t==81||t==91)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
					{

						if (Target [t] !=0) {
							// E.g. 62 minutes against a goal of 120 gives 6200 / 120 = 51.67, cast
							// to 51.
							percentage = (int)(minutesPlayed * 100 / Target [t]);
						} 
						else 
						{
							percentage=0;

						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);
					}
				}

				//----- Complete Level 1-10
				if(t==2||t==12||t==22||t==32||t==42||t==52||t==62||t==72||t==82||t==92)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
					{

						// Mission number t / 10 + 1 maps indices 2, 12, ... 92 to missions 1
						// through 10.
						int missionKills = PlayerPrefs.GetInt ("Total Enemies Kill In Mission"+(t/10+1));
						int missionEnemies =PlayerPrefs.GetInt ("Total Enemy In Mission "+ (t/10+1));

						// With no enemy count stored for the mission, nothing is written and the
						// previously stored percentage stays.
						if (missionEnemies != 0) {
							percentage = (missionKills * 100 / missionEnemies);
							// Unlike the other categories, level progress is capped at 100; e.g. 7
							// kills out of 20 enemies gives 35.
							percentage= Mathf.Clamp(percentage, -10, 100);
							PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);
						}

					}
				}

				//------ Complete Level 11-20 ------
				if(t==8||t==18||t==28||t==38||t==48||t==58||t==68||t==78||t==88||t==98)

				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
					{

						// Same scheme as levels 1-10 shifted by 10: index 8 reads mission 11, and
						// 98 reads mission 20.
						int missionKills= PlayerPrefs.GetInt ("Total Enemies Kill In Mission"+(t/10+1 + 10) );
						int missionEnemies =PlayerPrefs.GetInt ("Total Enemy In Mission "+ ((t/10)+1+ 10));

						if (missionEnemies != 0) 
						{
							percentage= (missionKills*100/missionEnemies);
							percentage= Mathf.Clamp(percentage, -10, 100);
							PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);
						}
					}
				}

				//-------- Headshot
				if(t==3||t==13||t==23||t==33||t==43||t==53||t==63||t==73||t==83||t==93)

				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
					{

						if (Target [t] !=0) 
						{
							percentage = headShots * 100 / Target [t];
						} 
						else 
						{
							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);

					}
				}

				//-- Kill x Zombie by sniper

				if(t==4||t==14||t==24||t==34||t==44||t==54||t==64||t==74||t==84||t==94)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
						{

						if (Target [t] !=0) 
						{
							percentage = sniperKills * 100 / Target [t];
						} 
						else 
						{
							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);

						}
				}

				//-- Kill Zombies with Shotgun
				if(t==5||t==15||t==25||t==35||t==45)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
					{

						if (Target [t] !=0) {
							percentage = shotgunKills * 100 / Target [t];
						} 
						else 
						{
							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);

					}
				}

				//-- Kill Zombies with M4
				if(t==55||t==65||t==75||t==85||t==95)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
					{

						if (Target [t] !=0) 
						{
							percentage = m4Kills * 100 / Target [t];
						} 
						else 
						{
							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);

					}
				}

				//-- Kill Zombies with AK-47
				if(t ==6 || t ==16 || t ==26 || t ==36 || t ==46)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
					{

						if (Target [t] !=0) {
						percentage = ak47Kills * 100 / Target [t];
						} else 
						{
							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);
					}
				}

				//-- Kill Zombies with Pistol M1911
				if(t==56||t==66||t==76||t==86||t==96)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
						{
						if (Target [t] !=0) {
								percentage = m1911Kills * 100 / Target [t];
						} 
						else 
						{
							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage); 
						}
				}

				//-- Kill Zombie with MP5
				if(t==7||t==17||t==27||t==37||t==47)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
						{

						if (Target [t] !=0) 
						{
							percentage = mp5Kills * 100 / Target [t];
						} 
						else 
						{
							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage); 

						}
				}

				//-- Kill Zombie with FNP
				if(t==57||t==67||t==77||t==87||t==97)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
					{

						if (Target [t] !=0) 
						{
							percentage = fnpKills * 100 / Target [t];
						} 
						else 
						{
							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage =" + t, percentage);
					}
				}

				//-- DISTANCE
				if(t==9||t==19||t==29||t==39||t==49||t==59||t==69||t==79||t==89||t==99)
				{
					
					if(PlayerPrefs.GetInt("TaskCompleted"+t)==0)
					{

						if (Target [t] !=0) 
						{
							percentage= distanceShot*100/Target[t];
						} 
						else 
						{
							percentage=0;
						}
						PlayerPrefs.SetInt ("Temp_percentage ="+t, percentage);
					}
				}

			}

		}
		// Emptying both lists and zeroing the counters lets Start rebuild rows from scratch;
		// PlayerPref.TotalQuest is recounted below.
		items.RemoveRange(0 ,items.Count);
		quest.Clear();
		totalquest = 0;
		PlayerPref.TotalQuest = 0;
		// Only a child named "quest1 (n)" whose n is the next expected number is taken, so
		// children must appear in that order in the hierarchy; a name that skips a number is
		// ignored, as is every later name until the expected one appears.
		foreach (Transform child in transform) 
		{
			int percentage;
			if(child.name=="quest1 (" + (totalquest + 1) + ")")
			{
				// Only unfinished tasks at 100% or more add to PlayerPref.TotalQuest.
				if(PlayerPrefs.GetInt("TaskCompleted"+totalquest)==0)
				{

					percentage = PlayerPrefs.GetInt("Temp_percentage ="+totalquest);
					if(percentage>=100)
						PlayerPref.TotalQuest++;
				}
				else
				{
					// Here completed tasks still show their last stored percentage, whereas
					// resetQuest gives them -10.
					percentage = PlayerPrefs.GetInt("Temp_percentage ="+totalquest);
				}
				quest.Add (child.gameObject);
				// No keeps the task index so the row still knows its task after sorting moves it
				// to another slot.
				items.Add (new QuestItem{No =totalquest , Percentage = percentage, Task = QuestTask[totalquest],medal=medal[totalquest]});


				totalquest++;
			}
		}


		// OrderByDescending is a stable sort, so equal percentages keep task order, and the
		// highest progress goes to the first slot.
		items = items.OrderByDescending(w => w.Percentage).ToList();

		LogItems("Sorted");

		TextTotalQuest.text = PlayerPref.TotalQuest.ToString("00");
	}

	/// <summary>
	/// Rebuilds and redraws the rows from stored percentages without reading the stats again;
	/// PlayerPref.TotalQuest is left as it was and is only shown.
	/// </summary>
	public void resetQuest()
	{
		items.RemoveRange(0 ,items.Count);
		quest.Clear();
		totalquest = 0;

		foreach (Transform child in transform) 
		{
			int percentage;
			if(child.name=="quest1 (" + (totalquest + 1) + ")")
			{
				if(PlayerPrefs.GetInt("TaskCompleted"+totalquest)==0)
				{

					percentage = PlayerPrefs.GetInt("Temp_percentage ="+totalquest);
				}
				else{
					// A negative value sorts after every nonnegative percentage and selects the
					// completed layout in LogItems.
					percentage = -10;
				}
				quest.Add (child.gameObject);
				items.Add (new QuestItem{No =totalquest , Percentage = percentage, Task = QuestTask[totalquest],medal=medal[totalquest]});
				totalquest++;
			}
		}
		items = items.OrderByDescending(w => w.Percentage).ToList();
		LogItems("Sorted");

		TextTotalQuest.text = PlayerPref.TotalQuest.ToString("00");
	}
	public int No()
	{
		return 1;
	}
	/// <summary>
	/// For each slot i, sets the child's widgets to the in-progress layout, fills them from
	/// items[i], then switches the layout by percentage; it needs quest and items to have the same
	/// count.
	/// </summary>
	private void LogItems(string title){
		for (int i = 0; i < items.Count; i++) 
		{
			quest[i].gameObject.transform.Find("slider_percentage").gameObject.SetActive(true);
			quest[i].gameObject.transform.Find("Txt_percent").gameObject.SetActive(true);
			quest[i].gameObject.transform.Find("Completed").gameObject.SetActive(false);
			quest[i].gameObject.transform.Find("GOOD").gameObject.SetActive(false);
			quest[i].gameObject.transform.Find("Text_medal").gameObject.SetActive(true);
			quest[i].gameObject.transform.Find("Claim").gameObject.SetActive(false);

			// Shows the raw value, so it can exceed 100, e.g. "150%"; in that case the text is
			// hidden further down.
			quest[i].gameObject.transform.Find("Txt_percent").GetComponent<Text>().text = items [i].Percentage + "%";
			quest[i].gameObject.transform.Find("Text_medal").GetComponent<Text>().text = "+" + items [i].medal;

			// The Claim child's No and Price sliders hold the task index and medal reward as their
			// values.
			var claim = quest[i].gameObject.transform.Find("Claim");
			claim.Find("No").GetComponent<Slider>().value = items [i].No;

			claim.Find("Price").GetComponent<Slider>().value = items [i].medal;


			quest[i].gameObject.transform.Find("slider_percentage").GetComponent<Slider>().value = items [i].Percentage;

			quest[i].gameObject.transform.Find("Task").GetComponent<Text>().text = items [i].Task;

			// Three layouts: 100 or more shows Claim, 0 to 99 keeps the progress bar and text, and
			// a negative value shows Completed and GOOD and hides the medal text.
			if (items [i].Percentage >= 100) 
			{
				quest[i].gameObject.transform.Find("slider_percentage").gameObject.SetActive(false);
				quest[i].gameObject.transform.Find("Txt_percent").gameObject.SetActive(false);
				quest[i].gameObject.transform.Find("Claim").gameObject.SetActive(true);
			}
			else if(items[i].Percentage>=0)
			{
				quest[i].gameObject.transform.Find("Completed").gameObject.SetActive(false);
				quest[i].gameObject.transform.Find("slider_percentage").gameObject.SetActive(true);
				quest[i].gameObject.transform.Find("Txt_percent").gameObject.SetActive(true);

			}
			else
			{
				quest[i].gameObject.transform.Find("slider_percentage").gameObject.SetActive(false);
				quest[i].gameObject.transform.Find("Txt_percent").gameObject.SetActive(false);
				quest[i].gameObject.transform.Find("Completed").gameObject.SetActive(true);
				quest[i].gameObject.transform.Find("GOOD").gameObject.SetActive(true);
				quest[i].gameObject.transform.Find("Text_medal").gameObject.SetActive(false);
			}
		}
	}
}
