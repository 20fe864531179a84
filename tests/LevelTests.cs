/*
 * Runs the level scene through its start-of-level info panels, its enemy areas, a suicide bomber,
 * the mine glow and mines notice, and the soldier's start animation. Each test sets static
 * PlayerPref fields or moves the player, loads scene 1 with Level, steps frames and checks which
 * objects are active or what text they show. Tests that call FromMenu first act as if the menu
 * started the mission, and the level is expected to clear IsComeFromMenu once it has read it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// Sets the static fields the menu would fill before loading a level. The name, the task and
	/// the count of 3 are the values the later asserts compare against.
	/// </summary>
	static void FromMenu(int mission)
	{
		PlayerPref.IsComeFromMenu = true;
		PlayerPref.MissionNo = mission;
		PlayerPref.MissionName = "Outskirts";
		PlayerPref.MissionTask = "Kill 3 zombies";
		PlayerPref.TotalEnemy = 3;
	}

	[Fact]
	public void Level_one_from_the_menu_shows_its_info_then_fills_it()
	{
		// Mission 200 is expected to show the level-one info panel, while mission 1 in the next
		// test shows the other panel.
		FromMenu(200);
		Level();
		var start = GameObject.Find("Level info").GetComponent<StartLevel_info>();
		var info = start.Level_One_info.GetComponent<Info>();
		Frames();
		Assert.True(start.Level_One_info.activeSelf);
		Assert.False(start.other_level_info.activeSelf);
		// After one frame the panel is up but its text is still null; it is filled only after
		// three more frames.
		Assert.Null(info.MissionName.text);
		Assert.False(PlayerPref.IsComeFromMenu);
		Frames(3);
		Assert.Equal(("Outskirts", "Kill 3 zombies"), (info.MissionName.text, info.MissionTask.text));
	}

	[Fact]
	public void Other_missions_show_their_info_and_a_level_not_from_the_menu_shows_the_task()
	{
		FromMenu(1);
		Level();
		var start = GameObject.Find("Level info").GetComponent<StartLevel_info>();
		Frames();
		Assert.True(start.other_level_info.activeSelf);
		Assert.False(start.Level_One_info.activeSelf || start.SkipButton.activeSelf);
		// The second load runs after the first has cleared IsComeFromMenu, so it takes the
		// not-from-menu path with the skip button and the task text.
		var gp = Level();
		start = GameObject.Find("Level info").GetComponent<StartLevel_info>();
		Frames();
		Assert.False(start.other_level_info.activeSelf);
		Assert.True(start.SkipButton.activeSelf);
		var task = start.GetComponent<GP_animation>().TargetTaskText;
		Assert.True(task.gameObject.activeSelf);
		Assert.Equal("Kill 3 zombies", task.text);
		var zombies = gp.GetComponent<LevelZombieInfo>();
		Assert.Equal(("Outskirts", "3"), (zombies.MissionName.text, zombies.TotalEnemy.text));
	}

	[Fact]
	public void Areas_open_one_after_another_as_their_enemies_die()
	{
		Level();
		var target = GameObject.Find("Target").GetComponent<Target>();
		var areas = target.GPTargetArea;
		Frames();
		Assert.All(areas[0].Enemyies, e => Assert.True(e.activeSelf));
		Assert.All(areas[1].Enemyies, e => Assert.False(e.activeSelf));
		// Each checkClearArea call counts as a kill. Area 1's enemies appear only after the second
		// call, and four calls end with kill counts of 2 and 1.
		target.checkClearArea();
		Assert.False(areas[1].Enemyies[0].activeSelf);
		target.checkClearArea();
		Assert.True(areas[1].Enemyies[0].activeSelf);
		target.checkClearArea();
		target.checkClearArea();
		Assert.Equal(new[] { 2, 1 }, areas.Select(a => a.killEnemy));
	}

	[Fact]
	public void A_bomber_warns_once_within_30_units_and_blows_up_within_3()
	{
		var gp = Level();
		var bomber = GameObject.Find("Suicide bomber");
		var player = GameObject.Find("FPS Player").transform;
		var notice = gp.GetComponent<ExtraItemADs>().ExtraText.gameObject;
		Frames();
		Assert.Equal(0f, bomber.GetComponent<Animator>().GetLayerWeight(1));
		// The explosion later spawns at z 60, so z 35 is 25 units away, inside the 30-unit warning
		// range, and z 58 is 2 units away, inside the 3-unit blast range.
		player.position = new Vector3(0, 0, 35);
		Frames();
		Assert.Equal(0.3f, bomber.GetComponent<Animator>().GetLayerWeight(1));
		Assert.True(notice.activeSelf);
		// The notice is hidden by hand and one frame is stepped, to check that the warning is not
		// shown a second time.
		notice.SetActive(false);
		Frames();
		Assert.False(notice.activeSelf);
		Assert.False(gp.GetComponent<GP_manager>().TimeOver.activeSelf);
		player.position = new Vector3(0, 0, 58);
		Frames();
		Assert.True(gp.GetComponent<GP_manager>().TimeOver.activeSelf);
		Assert.Equal(new Vector3(0, 0, 60), GameObject.Find("Explosion(Clone)").transform.position);
		Assert.False(bomber.activeSelf);
	}

	[Fact]
	public void Mine_glow_keeps_pulsing_and_the_first_approach_shows_the_mines_notice_once_even_for_a_player_who_came_later()
	{
		PlayerPref.is_apply_chang = true;
		var gp = Level();
		var mine = GameObject.Find("Mine").GetComponent<Renderer>();
		var glow = new List<float>();
		var player = GameObject.Find("FPS Player");
		// The player is inactive for the first two frames, so the level starts without it, as with
		// a player who came later.
		player.SetActive(false);
		Frames(2);
		player.SetActive(true);
		for (int i = 0; i < 150; i++)
		{
			Frames();
			glow.Add(mine.material.GetFloat("_InnerColorPower"));
		}
		// Over 150 frames of 0.02 s the glow must reach exactly 0.25 and 1. After the first 100
		// samples it must still take 20 to 50 distinct values, so it keeps changing instead of
		// settling.
		Assert.Equal((0.25f, 1f), (glow.Min(), glow.Max()));
		Assert.InRange(glow.Skip(100).Distinct().Count(), 20, 50);
		var notice = gp.GetComponent<ExtraItemADs>().MinesNearby.gameObject;
		Assert.False(notice.activeSelf);
		player.transform.position = new Vector3(35, 0, 0);
		Frames();
		Assert.True(notice.activeSelf);
		notice.SetActive(false);
		Frames();
		Assert.False(notice.activeSelf);
	}

	[Fact]
	public void Start_animations_play_their_state_and_the_gun_comes_back_after_32_s()
	{
		Menu();
		Frames();
		Assert.True(GameObject.Find("Title animation").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Intro"));
		Level();
		var soldier = GameObject.Find("Soldier");
		var gun = soldier.GetComponent<StartAnimaiotn>().Gun;
		Frames();
		Assert.True(soldier.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Reload"));
		Assert.False(gun.activeSelf);
		// One frame of 0.02 s plus 31 frames of 1 s is 31.02 s, and the gun is still hidden; two
		// more seconds bring the total to 33.02 s, past 32, and the gun is back.
		Frames(31, 1f);
		Assert.False(gun.activeSelf);
		Frames(2, 1f);
		Assert.True(gun.activeSelf);
	}
}
