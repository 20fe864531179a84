/*
 * Moves the main-menu panels in and out with GUIAnimSystem and routes the Escape key back to the
 * menu. Each transition shows an interstitial through ADManager, records in status the panel now
 * on screen, and moves one panel out while moving another in. yszc is shown only when returning to
 * the menu. Update reads status to pick the way back, so each value a transition writes must match
 * a case in its switch, including the lowercase "setting".
 */
using UnityEngine;
using System.Collections.Generic;

public class MM_Animation : MonoBehaviour {

	public Canvas m_Canvas;
	public GAui MainMenu,Store,Shop,Quest,LevelSelection,Score,Setting,QuestMedal,ShopMedal,ShopCash;
	public GameObject yszc;
	public GameObject Fire;
	public GameObject Exit_window;

	static Dictionary<string, int> el;
	void Awake()
	{
		if (enabled)
		{
			// Auto animation is turned off so panels move only when this script calls MoveIn or
			// MoveOut, starting with the main menu in Start.
			GUIAnimSystem.Instance.m_AutoAnimation = false;
		}
	}

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Any other value, or an Escape press on the main menu with the exit window already
            // open, falls through with nothing more done beyond what the case lists.
            switch (status)
            {
                case "Menu":
                    Exit_window.SetActive(true);
                    break;
                case "Levelselection":
                    LevelSelectionToMenu();
                    break;
                case "Shop":
                    // Escape from the shop also runs MM_manager's own shop-closing step before the
                    // panels move; the shop's on-screen back path goes through ShopToMenu alone.
                    gameObject.GetComponent<MM_manager>().ShoptoMenu();
                    ShopToMenu();
                    break;
                case "Score":
                    ScoreToMenu();
                    // Returning from these four panels by Escape turns Fire back on.
                    Fire.SetActive(true);
                    break;
                case "Store":
                    StoreToMenu();
                    Fire.SetActive(true);
                    break;
                case "Quest":
                    QuestToMenu();
                    Fire.SetActive(true);
                    break;
                case "setting":
                    SettingToMenu();
                    Fire.SetActive(true);
                    break;
            }
        }
    }

    // Use this for initialization
    void Start () {
		// Raycasts on the canvas are enabled here, so the menu buttons respond once the first
		// panel is moving in.
		MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		GUIAnimSystem.Instance.SetGraphicRaycasterEnable(m_Canvas, true);
	}
	/// <summary>
	/// Starts at "Menu" to match the main menu that Start moves in.
	/// </summary>
	private string status = "Menu";
	public void MenuToLevelSelection(){
		yszc.SetActive (false);
		ADManager._instance.showInsert ();
			status = "Levelselection";
			MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
			LevelSelection.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
    }
    public void LevelSelectionToMenu(){
		yszc.SetActive (true);
		ADManager._instance.showInsert ();
		status = "Menu";
			MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
			LevelSelection.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
	
	public void MenuToShop(){
		yszc.SetActive (false);
		ADManager._instance.showInsert ();
		status = "Shop";
		MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
				Shop.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
	public void MenuToScore(){
		yszc.SetActive (false);
		ADManager._instance.showInsert ();
		status = "Score";
		MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Score.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}
	public void MenuToStore(){
		yszc.SetActive (false);
		ADManager._instance.showInsert ();
		status = "Store";
		MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Store.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		
	}
	public void MenuToQuest(){
		yszc.SetActive (false);
		ADManager._instance.showInsert ();
		status = "Quest";
		MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Quest.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
	public void MenuToSetting(){
		yszc.SetActive (false);
		ADManager._instance.showInsert ();
		status = "setting";

		MainMenu.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Setting.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
	public void ShopToMenu(){
		yszc.SetActive (true);
		ADManager._instance.showInsert ();

		status = "Menu";
			MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
			Shop.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
	public void StoreToMenu(){
		yszc.SetActive (true);
		ADManager._instance.showInsert ();
		status = "Menu";

		MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Store.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
		

	}
	/// <summary>
	/// yszc is left as it is, since it was already hidden when the shop was opened from the menu.
	/// </summary>
	public void ShopToStore(){
		ADManager._instance.showInsert ();
		status = "Store";
		Store.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Shop.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
	public void QuestToMenu(){
		yszc.SetActive (true);
		ADManager._instance.showInsert ();
		status = "Menu";
			MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
			Quest.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void ScoreToMenu(){
		yszc.SetActive (true);
		ADManager._instance.showInsert ();
		status = "Menu";
		MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		Score.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}
	public void SettingToMenu(){
		yszc.SetActive (true);
		ADManager._instance.showInsert ();

		status = "Menu";
			MainMenu.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
			Setting.MoveOut (GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	/// <summary>
	/// These three move only the named element in, and status is unchanged, so Escape still acts on
	/// the panel underneath.
	/// </summary>
	public void QuestMedalA(){
		QuestMedal.MoveIn (GUIAnimSystem.eGUIMove.Self);
	}
	public void ShopCashA(){
		ShopCash.MoveIn (GUIAnimSystem.eGUIMove.Self);
	}

	public void ShopMedalA(){
		ShopMedal.MoveIn (GUIAnimSystem.eGUIMove.Self);
	}



}
