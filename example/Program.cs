// The start: plays the engine's part. It builds the main menu (scene 0) and the level (scene 1) in code
// on the engine stand-in, loads the menu, runs frames and acts as a player, printing what each step shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// A returning player's save.
PlayerPrefs.SetInt("total_coin", 2000);
PlayerPrefs.SetInt("TotalDoller", 300);
PlayerPrefs.SetInt("Total_unlock_levels", 3);
PlayerPrefs.SetInt("Total Enemies Kills In All Missions", 25);
PlayerPrefs.SetFloat("Total Time Played", 300f);
PlayerPrefs.SetInt("Total Enemies Kill In Mission1", 6);
PlayerPrefs.SetInt("Total Enemy In Mission 1", 8);

Scenes.Register();
SceneManager.LoadScene(0);
PlayerLoop.Run(2);
var menu = GameObject.Find("Menu Manager");
var anim = menu.GetComponent<MM_Animation>();
var levels = menu.GetComponent<LevelSelection>();
string Shown(params Behaviour[] parts) => string.Join(", ", parts.Select(p => p.name + (p.gameObject.activeInHierarchy ? " shown" : " hidden")));
string Pages() => string.Join(" ", levels.Text_levelno.Select((t, i) => t.text + (levels.lock_[i].activeSelf ? "(locked)" : "")));

anim.MenuToLevelSelection();
string first = Pages();
levels.Btn_Next_level();
string next = Pages() + $" slider {levels.level_slider.value:0.0}";
levels.Btn_Back_level();
Console.WriteLine($"1. level selection: {first} | next: {next} | back: {Pages()} | {Shown(anim.MainMenu, anim.LevelSelection)}");
anim.LevelSelectionToMenu();

anim.MenuToShop();
levels.Btn_car_next();
string car = $"{levels.car_name_img.sprite.name}, price {levels.car_price_img.sprite.name}, power {levels.sliderPower.value}, speed {levels.sliderspeed.value}, defence {levels.sliderdefence.value}";
levels.Btn_buy();
Console.WriteLine($"2. shop: {car} | bought: coins {levels.Total_coins.text}, {levels.btn_play_car.sprite.name}, {levels.btn_buy_car.sprite.name}");

menu.GetComponent<BuyProdectIAP>().BuyItemCash(210);
Console.WriteLine($"3. cash pack 210: saved coins {PlayerPrefs.GetInt("TotalDoller")} (unpaid)");

Input.keysDown.Add(KeyCode.Escape);
PlayerLoop.Run(1);
Input.keysUp.Add(KeyCode.Escape);
PlayerLoop.Run(1);
Console.WriteLine($"4. escape: {Shown(anim.MainMenu, anim.Shop)}, yszc {anim.yszc.activeSelf}, quit asked {Application.quitRequested}");

anim.MenuToQuest();
var quests = menu.transform.Cast<Transform>().Where(c => c.name.StartsWith("quest1"));
Console.WriteLine($"5. quests: {menu.GetComponent<Quest>().TextTotalQuest.text} to claim | " + string.Join(" | ", quests.Select(q =>
    $"{q.Find("Task").GetComponent<Text>().text} {q.Find("Txt_percent").GetComponent<Text>().text}" + (q.Find("Claim").gameObject.activeSelf ? " claim" : ""))));

Input.mousePosition = new Vector3(Screen.width / 2 + 100, Screen.height / 2, 0);
Input.mouseButtonsDown.Add(0);
PlayerLoop.Run(1);
Console.WriteLine($"6. link button: clicked {GameObject.Find("Link button").GetComponent<OtherButton>().clicked}, opened {Application.openedURL}");

menu.GetComponent<Loading>().LoadLevel(1);
var loading = PlayerPref.Menu_Loading;
string progress = "";
while (Application.loadedLevel != 1)
{
    PlayerLoop.Run(1);
    if (loading) progress += $" {loading.value:0.00}";
}
PlayerLoop.Run(5);
var info = GameObject.Find("Level info").GetComponent<StartLevel_info>();
Console.WriteLine($"7. level 1 loaded (slider{progress}): mission {PlayerPref.MissionName}, task {PlayerPref.MissionTask}, {PlayerPref.TotalEnemy} enemies, other_level_info shown {info.other_level_info.activeSelf}");
var player = GameObject.Find("FPS Player").transform;
var gp = GameObject.Find("GP_Manager");
player.position = new Vector3(35, 0, 0);
PlayerLoop.Run(1);
Console.WriteLine($"   near the mine: mines notice raised {PlayerPref.isMinesTextShow}");
player.position = new Vector3(0, 0, 40);
PlayerLoop.Run(1);
string notice = Shown(gp.GetComponent<ExtraItemADs>().ExtraText);
player.position = new Vector3(0, 0, 58);
PlayerLoop.Run(1);
Console.WriteLine($"   near the bomber: {notice}; beside it: time over {gp.GetComponent<GP_manager>().TimeOver.activeSelf}, blast {GameObject.Find("Explosion(Clone)").transform.position}");
var target = GameObject.Find("Target").GetComponent<Target>();
target.checkClearArea();
target.checkClearArea();
Console.WriteLine($"   two kills: area 2 enemies active {target.GPTargetArea[1].Enemyies.All(e => e.activeSelf)}");

// The scenes, built as the engine would load them: objects with their names, layers, children and fields.
public static class Scenes
{
    public static void Register()
    {
        SceneManager.scenes[0] = Menu;
        SceneManager.scenes[1] = Level;
    }

    static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        o.SetActive(active);
        return o;
    }
    static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component, new() => Obj(name, parent, active).AddComponent<T>();
    static Slider Bar(string name, Transform parent, float max, bool active = true)
    {
        var s = Add<Slider>(name, parent, active);
        s.maxValue = max;
        return s;
    }
    static Sprite[] Sprites(string name, int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = name + " " + i }).ToArray();
    static T[] Many<T>(int count, Func<int, T> make) => Enumerable.Range(1, count).Select(make).ToArray();
    // Prefabs lie under an inactive holder, so only their copies come alive.
    static Transform Prefabs() => Obj("Prefabs", null, false).transform;

    static void Menu()
    {
        var cam = Add<Camera>("Main Camera");
        cam.gameObject.tag = "MainCamera";
        cam.gameObject.AddComponent<LoadingScreen>();
        var prefabs = Prefabs();

        var menu = Obj("Menu Manager").transform;
        var anim = menu.gameObject.AddComponent<MM_Animation>();
        foreach (var panel in typeof(MM_Animation).GetFields().Where(f => f.FieldType == typeof(GAui)))
            panel.SetValue(anim, Add<GAui>(panel.Name, menu, false));
        anim.m_Canvas = Add<Canvas>("Canvas", menu);
        anim.yszc = Obj("yszc", menu);
        anim.Fire = Obj("Fire", menu);
        anim.Exit_window = Obj("Exit_window", menu, false);

        var levels = menu.gameObject.AddComponent<LevelSelection>();
        menu.gameObject.AddComponent<MM_manager>().OBLevelselection = levels;
        var page = anim.LevelSelection.transform;
        levels.Text_levelno = Many(4, i => Add<Text>("Level " + i, page));
        levels.lock_ = Many(4, i => Obj("Lock " + i, page));
        levels.level_slider = Bar("level_slider", page, 1);
        levels.LoadingSlder = Many(2, i => Bar("Loading " + i, page, 1, false));
        var shop = anim.Shop.transform;
        levels.Cars = Many(2, i => Obj("Car " + i, shop));
        levels.car_name_img = Add<Image>("car_name", shop);
        levels.car_name_sprite = Sprites("car name", 2);
        levels.car_price_img = Add<Image>("car_price", shop);
        levels.car_price_sprite = Sprites("car price", 7);
        levels.car_price = new[] { 0, 1500 };
        levels.btn_play_car = Add<Image>("btn_play_car", shop);
        levels.btn_play_car_img = Sprites("play", 2);
        levels.btn_buy_car = Add<Image>("btn_buy_car", shop);
        levels.btn_buy_car_img = Sprites("buy", 2);
        levels.power = new[] { 40, 70 };
        levels.speed = new[] { 50, 80 };
        levels.defence = new[] { 30, 60 };
        levels.sliderPower = Bar("power", shop, 100);
        levels.sliderspeed = Bar("speed", shop, 100);
        levels.sliderdefence = Bar("defence", shop, 100);
        levels.locks = Obj("locks", shop);
        levels.Total_coins = Add<Text>("Total_coins", shop);
        levels.toggle_sound = Add<Toggle>("sound", anim.Setting.transform);

        var loading = menu.gameObject.AddComponent<Loading>();
        loading.info = menu.gameObject.AddComponent<AllMissionInfo>();
        loading.info.MissionName = new[] { "Outskirts", "Old Mine" };
        loading.info.MissionTask = new[] { "Kill 3 zombies", "Kill 20 zombies" };
        loading.info.TotalKillInMission = new[] { 3, 20 };
        foreach (var ad in typeof(Loading).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            ad.SetValue(loading, Obj(ad.Name, menu));

        var store = menu.gameObject.AddComponent<BuyProdectIAP>();
        store.TxtDoller = Add<Text>("TxtDoller", anim.Store.transform);
        store.TxtMedal = Add<Text>("TxtMedal", anim.Store.transform);

        var quest = menu.gameObject.AddComponent<Quest>();
        quest.Target = Many(100, i => (i - 1) / 10 * 10 + 10);
        quest.medal = Many(100, i => (i - 1) / 10 * 5 + 5);
        quest.TextTotalQuest = Add<Text>("TextTotalQuest", anim.Quest.transform);
        for (int n = 1; n <= 3; n++)
        {
            var q = Obj("quest1 (" + n + ")", menu).transform;
            foreach (var text in new[] { "Txt_percent", "Text_medal", "Task" }) Add<Text>(text, q);
            Obj("Completed", q);
            Obj("GOOD", q);
            Bar("slider_percentage", q, 100);
            var claim = Obj("Claim", q).transform;
            Bar("No", claim, 99);
            Bar("Price", claim, 1000);
        }

        Add<ClickBehaviour>("Click");
        var play = Add<LoadSceneButton>("Play button");
        play.SceneID = 1;
        play.gameObject.layer = 11;
        play.transform.position = new Vector3(-100, 0, 10);
        play.gameObject.AddComponent<SphereCollider>().radius = 5;
        var link = Add<OtherButton>("Link button");
        link.LinkButton = true;
        link.URL = "https://example.com/";
        link.gameObject.layer = 12;
        link.transform.position = new Vector3(100, 0, 10);
        link.gameObject.AddComponent<SphereCollider>().radius = 5;

        var title = Obj("Menu", prefabs);
        Obj("Title", title.transform);
        Add<MenuInstantiate>("MenuInstantiate").Menu = title;

        var ball = Add<ParticleSystem>("MagicBall");
        ball.gameObject.AddComponent<MagicBall>().hitEffect = Add<ParticleSystem>("Hit", prefabs).gameObject;
        Add<RotateGameobject>("Rotating");
        var wave = Add<SineCosineMovement>("Floating");
        wave.strength = new Vector2(2, 1);
        wave.speed = 1;
        var sheet = Add<Renderer>("Glow");
        sheet.sharedMaterial = new Material();
        sheet.gameObject.AddComponent<AnimateSpriteSheetIllum>();
        var logo = Add<TextureOverlay>("Logo");
        logo.tex = new Texture2D(128, 64);
        logo.Offset = new Vector2(138, 74);
        Add<Animator>("Title animation").gameObject.AddComponent<StartAnimaton>().AnimationNamme = "Intro";
        Add<SortedItems>("Items");
    }

    static void Level()
    {
        var prefabs = Prefabs();
        var gp = Obj("GP_Manager").transform;
        var manager = gp.gameObject.AddComponent<GP_manager>();
        manager.Explosion = Add<ParticleSystem>("Explosion", prefabs).gameObject;
        manager.TimeOver = Obj("TimeOver", gp, false);
        var extra = gp.gameObject.AddComponent<ExtraItemADs>();
        extra.ExtraText = Add<GAui>("ExtraText", gp, false);
        extra.MinesNearby = Add<GAui>("MinesNearby", gp, false);
        var zombies = gp.gameObject.AddComponent<LevelZombieInfo>();
        zombies.MissionName = Add<Text>("MissionName", gp);
        zombies.TotalEnemy = Add<Text>("TotalEnemy", gp);

        var info = Obj("Level info").transform;
        info.gameObject.AddComponent<GP_animation>().TargetTaskText = Add<Text>("TargetTask", info, false);
        var levelOne = Add<Info>("Level_One_info", info, false);
        levelOne.MissionName = Add<Text>("Name", levelOne.transform);
        levelOne.MissionTask = Add<Text>("Task", levelOne.transform);
        var start = info.gameObject.AddComponent<StartLevel_info>();
        start.Level_One_info = levelOne.gameObject;
        start.other_level_info = Obj("other_level_info", info, false);
        start.SkipButton = Obj("SkipButton", info, false);

        var player = Obj("FPS Player").transform;
        Add<Target>("Target").GPTargetArea = Many(2, area => new Target.GP_TargetArea { Enemyies = Many(3 - area, i => Obj($"Zombie {area}.{i}")) });
        var bomber = Add<Animator>("Suicide bomber");
        bomber.transform.position = new Vector3(0, 0, 60);
        var suicide = bomber.gameObject.AddComponent<Suicide>();
        suicide.Target = player;
        suicide.exp_obj = Add<ExplosiveObject>("Explosive", bomber.transform);
        var mine = Add<Renderer>("Mine");
        mine.sharedMaterial = new Material();
        mine.transform.position = new Vector3(40, 0, 0);
        mine.gameObject.AddComponent<MineLight>();
        var soldier = Add<Animator>("Soldier");
        var gun = soldier.gameObject.AddComponent<StartAnimaiotn>();
        gun.anim_name = "Reload";
        gun.Gun = Obj("Gun", soldier.transform);
    }
}
