/*
 * Runs the menu scene: panel switching and Escape, level paging and locks, the car showroom and
 * its purchases, sound, mission loading, store packs and ad rewards, quests, and several
 * decorative behaviours. Each test seeds PlayerPrefs or fake input, loads scene 0 with Menu, steps
 * frames and checks UI state, saved values or what the ADManager and PayManager stubs recorded.
 * The fake Input lists are filled just before a frame is stepped, so the scripts see the key or
 * click during that frame.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// Queues an Escape key-up and steps one frame so the menu scripts react to it.
	/// </summary>
	static void EscapeUp()
	{
		Input.keysUp.Add(KeyCode.Escape);
		Frames();
	}
	/// <summary>
	/// Clicks at the vertical centre of the screen, fromCentre pixels right of centre. The tests
	/// below click at -100 for the play button and at 100 for the link button.
	/// </summary>
	static void Click(float fromCentre)
	{
		Input.mousePosition = new Vector3(Screen.width / 2f + fromCentre, Screen.height / 2f, 0);
		Input.mouseButtonsDown.Add(0);
		Frames();
	}
	/// <summary>
	/// Reads the Text of a named child. A missing child makes Find return null, and the
	/// GetComponent call on it then throws.
	/// </summary>
	static string Shown(GameObject panel, string child) => panel.transform.Find(child).GetComponent<Text>().text;
	static bool Active(GameObject panel, string child) => panel.transform.Find(child).gameObject.activeSelf;

	[Fact]
	public void Menu_buttons_swap_panels_and_escape_goes_back()
	{
		var anim = Menu().GetComponent<MM_Animation>();
		Frames();
		// The ad request count is read after the first frame, so only the request made by
		// MenuToLevelSelection is counted.
		int ads = ADManager._instance.insertRequests;
		anim.MenuToLevelSelection();
		Assert.False(anim.MainMenu.gameObject.activeSelf);
		Assert.True(anim.LevelSelection.gameObject.activeSelf);
		Assert.False(anim.yszc.activeSelf);
		Assert.Equal(ads + 1, ADManager._instance.insertRequests);
		// The first Escape goes back from level selection to the main menu. The second, pressed on
		// the main menu, opens the exit window.
		EscapeUp();
		Assert.True(anim.MainMenu.gameObject.activeSelf);
		Assert.False(anim.LevelSelection.gameObject.activeSelf);
		Assert.True(anim.yszc.activeSelf);
		Assert.False(anim.Exit_window.activeSelf);
		EscapeUp();
		Assert.True(anim.Exit_window.activeSelf);
	}

	[Fact]
	public void Escape_turns_fire_back_on_only_for_its_panels_and_closes_the_store_opened_from_the_shop()
	{
		var anim = Menu().GetComponent<MM_Animation>();
		Frames();
		anim.MenuToShop();
		// Fire is switched off by hand to see whether Escape turns it back on. It stays off when
		// leaving the shop but comes back on when leaving Score, or a Store opened from the shop.
		anim.Fire.SetActive(false);
		EscapeUp();
		Assert.False(anim.Shop.gameObject.activeSelf);
		Assert.True(anim.MainMenu.gameObject.activeSelf);
		Assert.False(anim.Fire.activeSelf);
		anim.MenuToScore();
		EscapeUp();
		Assert.False(anim.Score.gameObject.activeSelf);
		Assert.True(anim.Fire.activeSelf);
		anim.MenuToShop();
		anim.ShopToStore();
		anim.Fire.SetActive(false);
		EscapeUp();
		Assert.False(anim.Store.gameObject.activeSelf);
		Assert.True(anim.MainMenu.gameObject.activeSelf);
		Assert.True(anim.Fire.activeSelf);
		Assert.False(anim.Exit_window.activeSelf);
	}

	[Fact]
	public void Level_buttons_are_numbered_across_pages_and_locked_past_the_first_on_a_first_run()
	{
		var levels = Menu().GetComponent<LevelSelection>();
		Frames();
		Assert.Equal(new[] { "1", "2", "3", "4" }, levels.Text_levelno.Select(t => t.text));
		Assert.Equal(new[] { false, true, true, true }, levels.lock_.Select(l => l.activeSelf));
		// Four buttons per page, so page 1 starts at 5, and the slider is page/10, here 0.1.
		levels.Btn_Next_level();
		Assert.Equal(new[] { "5", "6", "7", "8" }, levels.Text_levelno.Select(t => t.text));
		Assert.Equal(0.1f, levels.level_slider.value, 4);
	}

	[Fact]
	public void Paging_stays_within_pages_0_to_10_and_escape_quits()
	{
		// With 42 levels unlocked, the last page (10) shows 41 to 44, so 41 and 42 are unlocked
		// and 43 and 44 are locked. Twelve Next clicks stop at page 10 (slider 1), and twelve Back
		// clicks stop at page 0.
		PlayerPrefs.SetInt("Total_unlock_levels", 42);
		var levels = Menu().GetComponent<LevelSelection>();
		Frames();
		for (int i = 0; i < 12; i++) levels.Btn_Next_level();
		Assert.Equal("41", levels.Text_levelno[0].text);
		Assert.Equal(1f, levels.level_slider.value, 4);
		Assert.Equal(new[] { false, false, true, true }, levels.lock_.Select(l => l.activeSelf));
		for (int i = 0; i < 12; i++) levels.Btn_Back_level();
		Assert.Equal("1", levels.Text_levelno[0].text);
		Assert.Equal(0f, levels.level_slider.value);
		// A key-down Escape here, unlike the key-up in EscapeUp, asks the application to quit.
		Input.keysDown.Add(KeyCode.Escape);
		Frames();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void Showroom_wraps_through_the_cars_and_buys_one_with_saved_coins()
	{
		PlayerPrefs.SetInt("total_coin", 2000);
		// Car 0 starts marked unbought, and after the first frame it is marked bought.
		PlayerPrefs.SetInt("is_car_buyed0", 0);
		var levels = Menu().GetComponent<LevelSelection>();
		Frames();
		Assert.Equal(1, PlayerPrefs.GetInt("is_car_buyed0"));
		levels.Btn_car_next();
		Assert.Equal("car name 1", levels.car_name_img.sprite.name);
		Assert.Equal(new[] { 70f, 80f, 60f }, new[] { levels.sliderPower.value, levels.sliderspeed.value, levels.sliderdefence.value });
		Assert.Equal(new[] { "car price 1", "play 1", "buy 0" }, new[] { levels.car_price_img, levels.btn_play_car, levels.btn_buy_car }.Select(i => i.sprite.name));
		// Buying car 1 with 2000 coins leaves 500, so its price is 1500. The next test shows that
		// exactly 1500 coins is not enough.
		levels.Btn_buy();
		Assert.Equal(500, PlayerPrefs.GetInt("total_coin"));
		Assert.Equal("500", levels.Total_coins.text);
		Assert.Equal(1, PlayerPrefs.GetInt("is_car_buyed1"));
		Assert.Equal(new[] { "car price 6", "play 0", "buy 1" }, new[] { levels.car_price_img, levels.btn_play_car, levels.btn_buy_car }.Select(i => i.sprite.name));
		Assert.False(levels.locks.activeSelf);
		// Next from car 1 wraps to car 0 and Back wraps to car 1, so this scene's showroom cycles
		// through two cars.
		levels.Btn_car_next();
		Assert.Equal(0, LevelSelection.carmodel);
		Assert.Equal(40f, levels.sliderPower.value);
		levels.Btn_car_back();
		Assert.Equal(1, LevelSelection.carmodel);
	}

	[Fact]
	public void A_car_is_bought_only_when_the_coins_are_more_than_its_price()
	{
		PlayerPrefs.SetInt("total_coin", 1500);
		var levels = Menu().GetComponent<LevelSelection>();
		Frames();
		levels.Btn_car_next();
		levels.Btn_buy();
		Assert.Equal(1500, PlayerPrefs.GetInt("total_coin"));
		Assert.Equal(0, PlayerPrefs.GetInt("is_car_buyed1"));
		Assert.True(levels.locks.activeSelf);
	}

	[Fact]
	public void Sound_toggle_sets_the_listener_volume()
	{
		var levels = Menu().GetComponent<LevelSelection>();
		Frames();
		// soundonoff reads the toggle, so isOn is set before each call.
		levels.toggle_sound.isOn = false;
		levels.soundonoff();
		Assert.Equal(0f, AudioListener.volume);
		levels.toggle_sound.isOn = true;
		levels.soundonoff();
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void Starting_a_mission_copies_its_data_and_loads_the_level_behind_its_slider()
	{
		var menu = Menu();
		Frames();
		var loading = menu.GetComponent<Loading>();
		var slider = menu.GetComponent<LevelSelection>().LoadingSlder[1];
		// Mission 2 uses slider index 1. The slider reads 0.25 after two frames and 0.5 after
		// three, and scene 1 is loaded after five.
		loading.LoadLevel(2);
		Assert.Equal((2, 2, "Kill 20 zombies", "Old Mine", 20), (PlayerPref.LevelNo, PlayerPref.MissionNo, PlayerPref.MissionTask, PlayerPref.MissionName, PlayerPref.TotalEnemy));
		Assert.Same(slider, PlayerPref.Menu_Loading);
		Assert.True(slider.gameObject.activeSelf);
		Assert.True(PlayerPref.IsComeFromMenu);
		Frames(2);
		Assert.Equal(0.25f, slider.value);
		// Every public GameObject field of Loading must be inactive while loading, including any
		// such field added later.
		Assert.All(typeof(Loading).GetFields().Where(f => f.FieldType == typeof(GameObject)), ad => Assert.False(((GameObject)ad.GetValue(loading)).activeSelf));
		Frames();
		Assert.Equal(0.5f, slider.value);
		Assert.Equal(0, Application.loadedLevel);
		Frames(2);
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("GP_Manager"));
	}

	[Fact]
	public void Packs_ask_billing_for_their_product_which_answers_unpaid()
	{
		// The saved total and the static total both start at 300, so any later change comes from
		// the store.
		PlayerPrefs.SetInt("TotalDoller", 300);
		PlayerPref.TotalDoller = 300;
		var store = Menu().GetComponent<BuyProdectIAP>();
		Frames();
		// lastRequest holds the product index, price and description of the latest billing call:
		// 1150 cash maps to product 7, and both 250 medals and 100 cash map to product 2.
		store.BuyItemCash(1150);
		Assert.Equal((7, 3.99f, "￥3.99获取1150金钱"), PayManager._instance.lastRequest);
		store.BuyItemMedal(250);
		Assert.Equal((2, 3.99f, "￥3.99获取250奖章"), PayManager._instance.lastRequest);
		store.BuyItemCash(100);
		Assert.Equal(2, PayManager._instance.lastRequest.productIndex);
		// Without testPays the payment is not confirmed, so the saved totals and the shown text
		// stay unchanged.
		Assert.Equal(300, PlayerPrefs.GetInt("TotalDoller"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalMedal"));
		Assert.Null(store.TxtDoller.text);
	}

	[Fact]
	public void A_paid_pack_is_added_once_to_the_saved_total()
	{
		PlayerPrefs.SetInt("TotalDoller", 300);
		PlayerPref.TotalDoller = 300;
		var store = Menu().GetComponent<BuyProdectIAP>();
		Frames();
		// A pending RewardCash of 40 is cleared by the purchase rather than added: 300 + 210 =
		// 510.
		PlayerPrefs.SetInt("RewardCash", 40);
		PayManager._instance.testPays = true;
		// lastToast is cleared first, so the assert sees only the toast from this purchase.
		ADManager._instance.lastToast = null;
		store.BuyItemCash(210);
		Assert.Equal(510, PlayerPrefs.GetInt("TotalDoller"));
		Assert.Equal("510", store.TxtDoller.text);
		Assert.Equal(0, PlayerPrefs.GetInt("RewardCash"));
		Assert.Equal("购买成功", ADManager._instance.lastToast);
		store.BuyItemMedal(45);
		Assert.Equal(45, PlayerPrefs.GetInt("TotalMedal"));
		Assert.Equal("45", store.TxtMedal.text);
	}

	[Fact]
	public void Ad_rewards_are_added_once_and_pending_ones_are_cleared_at_start()
	{
		// Start clears the pending 70 and 9 without crediting them.
		PlayerPrefs.SetInt("RewardCash", 70);
		PlayerPrefs.SetInt("RewardMedal", 9);
		var store = Menu().GetComponent<BuyProdectIAP>();
		Frames();
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("RewardCash"), PlayerPrefs.GetInt("RewardMedal")));
		PlayerPrefs.SetInt("TotalDoller", 300);
		PlayerPrefs.SetInt("RewardCash", 50);
		PlayerPrefs.SetInt("RewardMedal", 5);
		// Two CashADs calls with a pending 50 credit it once (300 + 50 = 350), and MedalAdds
		// credits the pending 5.
		store.CashADs();
		store.CashADs();
		store.MedalAdds();
		Assert.Equal((350, 5), (PlayerPrefs.GetInt("TotalDoller"), PlayerPrefs.GetInt("TotalMedal")));
		Assert.Equal("350", store.TxtDoller.text);
	}

	[Fact]
	public void Quests_fill_the_panels_by_percentage_with_their_states()
	{
		// 25 kills show as 250%, so percentages above 100 are not capped, and 6 of 8 mission-1
		// enemies show as 75%.
		PlayerPrefs.SetInt("Total Enemies Kills In All Missions", 25);
		PlayerPrefs.SetFloat("Total Time Played", 150f);
		PlayerPrefs.SetInt("Total Enemies Kill In Mission1", 6);
		PlayerPrefs.SetInt("Total Enemy In Mission 1", 8);
		var quest = Menu().GetComponent<Quest>();
		Frames();
		Assert.Equal("01", quest.TextTotalQuest.text);
		// items lists the quest numbers in panel order. Once quest 0 is marked completed,
		// resetQuest reorders them to 2, 1, 0, and quest 0's last panel shows Completed and GOOD
		// and hides the medal text.
		Assert.Equal(new[] { 0, 2, 1 }, quest.items.Select(i => i.No));
		Assert.Equal(new[] { "250%", "75%", "20%" }, quest.quest.Select(p => Shown(p, "Txt_percent")));
		Assert.Equal(new[] { "击杀 10 僵尸", "通过关卡 1", "忠实在线  10(分钟)" }, quest.quest.Select(p => Shown(p, "Task")));
		// Claim is shown only for the quest past 100%, and the progress slider only for the
		// others.
		Assert.Equal(new[] { true, false, false }, quest.quest.Select(p => Active(p, "Claim")));
		Assert.Equal(new[] { false, true, true }, quest.quest.Select(p => Active(p, "slider_percentage")));
		PlayerPrefs.SetInt("TaskCompleted0", 1);
		quest.resetQuest();
		Assert.Equal(new[] { 2, 1, 0 }, quest.items.Select(i => i.No));
		Assert.True(Active(quest.quest[2], "Completed") && Active(quest.quest[2], "GOOD"));
		Assert.False(Active(quest.quest[2], "Text_medal"));
	}

	[Fact]
	public void Fnp_quests_of_every_tier_count_against_their_own_targets()
	{
		PlayerPrefs.SetInt("Total Enemies Kills By Weapon FNP", 40);
		var quest = Menu().GetComponent<Quest>();
		Frames();
		// Percentages are stored under "Temp_percentage =" plus the quest index. 40 kills over
		// targets of 60, 70, 80, 90 and 100 truncate to 66, 57, 50, 44 and 40.
		Assert.Equal(new[] { 66, 57, 50, 44, 40 }, new[] { 57, 67, 77, 87, 97 }.Select(t => PlayerPrefs.GetInt("Temp_percentage =" + t)));
		Assert.Equal(new[] { "全自动手枪 [60] 击杀", "全自动手枪 [80] 击杀", "全自动手枪 [100] 击杀" }, new[] { 57, 77, 97 }.Select(t => quest.QuestTask[t]));
	}

	[Fact]
	public void Level_quests_read_each_missions_kills_clamped_to_minus_10_and_100()
	{
		// Mission 2 gives 30/10 = 300%, clamped to 100. Mission 3 gives -5/10 = -50%, clamped to
		// -10. Mission 12 gives 50%. The preset 7 under key 32 is left unchanged.
		PlayerPrefs.SetInt("Total Enemies Kill In Mission2", 30);
		PlayerPrefs.SetInt("Total Enemy In Mission 2", 10);
		PlayerPrefs.SetInt("Total Enemies Kill In Mission3", -5);
		PlayerPrefs.SetInt("Total Enemy In Mission 3", 10);
		PlayerPrefs.SetInt("Total Enemies Kill In Mission12", 5);
		PlayerPrefs.SetInt("Total Enemy In Mission 12", 10);
		PlayerPrefs.SetInt("Temp_percentage =32", 7);
		Menu();
		Frames();
		Assert.Equal(new[] { 100, -10, 50, 7 }, new[] { 12, 22, 18, 32 }.Select(t => PlayerPrefs.GetInt("Temp_percentage =" + t)));
	}

	[Fact]
	public void A_zero_target_stores_0_and_a_completed_quest_keeps_its_percentage()
	{
		PlayerPrefs.SetInt("Total HeadShot", 5);
		PlayerPrefs.SetInt("TaskCompleted13", 1);
		PlayerPrefs.SetInt("Temp_percentage =13", 33);
		var quest = Menu().GetComponent<Quest>();
		// Target is changed before the first frame so the percentage pass run then sees it; a zero
		// target stores 0, and the completed quest 13 keeps its preset 33.
		quest.Target[3] = 0;
		Frames();
		Assert.Equal(new[] { 0, 33, 16 }, new[] { 3, 13, 23 }.Select(t => PlayerPrefs.GetInt("Temp_percentage =" + t)));
	}

	[Fact]
	public void Clicking_the_play_button_fades_to_black_then_loads_its_scene()
	{
		Menu();
		Frames();
		// After one frame the fade alpha is partway (0.01 to 0.5). After 31 frames scene 0 is
		// still loaded, and after 61 frames scene 1 is.
		Click(-100);
		var fade = Camera.main.GetComponent<LoadingScreen>();
		Assert.InRange(fade.fadeCol.a, 0.01f, 0.5f);
		Frames(30);
		Assert.Equal(0, Application.loadedLevel);
		Frames(30);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Clicking_an_other_button_within_100_units_runs_it_and_f_toggles_fullscreen()
	{
		Menu();
		var link = GameObject.Find("Link button").GetComponent<OtherButton>();
		// With FSButton set, a click that runs the button also flips fullscreen.
		link.FSButton = true;
		// At z 110 the button is more than 100 units away and ignores the click. At z 10 it runs,
		// opens its URL and flips fullscreen, and an F key-down then flips it back.
		link.transform.position = new Vector3(100, 0, 110);
		Frames();
		Click(100);
		Assert.False(link.clicked);
		link.transform.position = new Vector3(100, 0, 10);
		bool fullScreen = Screen.fullScreen;
		Click(100);
		Assert.True(link.clicked);
		Assert.Equal("https://example.com/", Application.openedURL);
		Assert.NotEqual(fullScreen, Screen.fullScreen);
		Input.keysDown.Add(KeyCode.F);
		Frames();
		Assert.Equal(fullScreen, Screen.fullScreen);
	}

	[Fact]
	public void Magic_ball_flies_after_its_delay_then_spawns_its_hit_and_returns()
	{
		Menu();
		Frames();
		var ball = GameObject.Find("MagicBall");
		var magic = ball.GetComponent<MagicBall>();
		// After 70 frames (1.4 s) the ball has not started. By 80 frames it plays its particles
		// and has moved forward in z. By 130 frames it is back at the origin with a Hit(Clone)
		// spawned, and six more one-second frames remove the hit.
		magic.startAnimation();
		Frames(70);
		Assert.False(magic.animate);
		Frames(10);
		Assert.True(ball.GetComponent<ParticleSystem>().isPlaying);
		Assert.True(ball.transform.position.z > 0);
		Frames(50);
		Assert.False(magic.animate);
		Assert.Equal(Vector3.zero, ball.transform.position);
		Assert.NotNull(GameObject.Find("Hit(Clone)"));
		Frames(6, 1f);
		Assert.Null(GameObject.Find("Hit(Clone)"));
	}

	[Fact]
	public void Sprite_sheet_glow_steps_from_the_top_left_frame_and_holds_the_last()
	{
		var build = SceneManager.scenes[0];
		Material shared = null;
		// The scene builder is wrapped to capture the Glow material as built, so the test can
		// check that the renderer ends up with its own material instead of the shared one.
		SceneManager.scenes[0] = () => { build(); shared = GameObject.Find("Glow").GetComponent<Renderer>().sharedMaterial; };
		Menu();
		var renderer = GameObject.Find("Glow").GetComponent<Renderer>();
		Frames();
		Assert.NotSame(shared, renderer.sharedMaterial);
		// A texture scale of 0.2 means a 5 by 5 sheet whose top-left frame is at offset (0, 0.8).
		// Seven more frames step to (0.2, 0.8), and 150 more hold the last frame at (0.8, 0).
		Assert.Equal(new Vector2(0.2f, 0.2f), renderer.sharedMaterial.GetTextureScale("_Illum"));
		Assert.Equal(new Vector2(0f, 0.8f), renderer.sharedMaterial.GetTextureOffset("_Illum"));
		Frames(7);
		Assert.Equal(new Vector2(0.2f, 0.8f), renderer.sharedMaterial.GetTextureOffset("_Illum"));
		Frames(150);
		Assert.Equal(new Vector2(0.8f, 0f), renderer.sharedMaterial.GetTextureOffset("_Illum"));
	}

	[Fact]
	public void Decor_turns_about_y_and_floats_in_a_figure_eight_around_its_start()
	{
		Menu();
		var spin = GameObject.Find("Rotating").transform;
		var wave = GameObject.Find("Floating").transform;
		wave.localPosition = new Vector3(3, 1, 5);
		// 50 frames of 0.02 s make 1 s, so 10 degrees of y is 10 degrees per second. The float
		// moves x by 2 sin t and y by sin 2t around the start position.
		Frames(50);
		Assert.Equal(10f, spin.eulerAngles.y, 2);
		Assert.Equal(3 + 2 * MathF.Sin(Time.time), wave.localPosition.x, 4);
		Assert.Equal(1 + MathF.Sin(Time.time * 2), wave.localPosition.y, 4);
		Assert.Equal(0f, wave.localPosition.z);
	}

	[Fact]
	public void Texture_overlay_is_drawn_from_the_bottom_right_or_from_the_left()
	{
		Menu();
		var logo = GameObject.Find("Logo").GetComponent<TextureOverlay>();
		Frames();
		// Bottom-right placement is the screen size minus 138 and 74, that is the 128 by 64 size
		// plus 10; fromLeft uses the same 138 as its x.
		Assert.Equal(new Rect(Screen.width - 138, Screen.height - 74, 128, 64), GUI.drawn.Single(d => d.image == logo.tex).position);
		logo.fromLeft = true;
		Frames();
		Assert.Equal(new Rect(138, Screen.height - 74, 128, 64), GUI.drawn.Single(d => d.image == logo.tex).position);
	}

	[Fact]
	public void Menu_prefab_is_copied_into_the_scene_once()
	{
		Menu();
		Frames(3);
		var copy = GameObject.Find("Menu(Clone)");
		Assert.NotNull(copy.transform.Find("Title"));
		// Renaming the copy and then finding no other Menu(Clone) shows that three frames produced
		// only one copy.
		copy.name = "first copy";
		Assert.Null(GameObject.Find("Menu(Clone)"));
	}

	[Fact]
	public void Items_are_sorted_by_start_position()
	{
		Menu();
		Frames();
		// The expected order follows the items' start positions in the scene, not their names.
		Assert.Equal(new[] { "ITEM01", "ITEM75", "ITEM64", "ITEM05" }, GameObject.Find("Items").GetComponent<SortedItems>().items.Select(i => i.itemName));
	}
}
