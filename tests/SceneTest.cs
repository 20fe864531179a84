/*
 * Base for the scene tests. xUnit builds a new instance for each test, so the constructor resets
 * saved prefs and the static fields the tests change, then registers the scenes. Menu and Level
 * load scene 0 or 1 and return that scene's manager object, and Frames steps the player loop with
 * a fixed delta.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the example's scenes from an empty save; the engine's state is static.
public abstract class SceneTest
{
	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		// portion_no is a non-public static field, so it is reset through reflection.
		typeof(LevelSelection).GetField("portion_no", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		LevelSelection.carmodel = 0;
		PlayerPref.TotalDoller = PlayerPref.TotalMedal = 0;
		PlayerPref.IsComeFromMenu = PlayerPref.is_apply_chang = PlayerPref.isMinesTextShow = false;
		PayManager._instance.testPays = false;
		Application.quitRequested = false;
		Scenes.Register();
	}

	protected static GameObject Menu()
	{
		SceneManager.LoadScene(0);
		return GameObject.Find("Menu Manager");
	}
	protected static GameObject Level()
	{
		SceneManager.LoadScene(1);
		return GameObject.Find("GP_Manager");
	}
	protected static void Frames(int count = 1, float deltaTime = 0.02f) => PlayerLoop.Run(count, deltaTime);
}
