using UnityEngine;

/// <summary>
/// Pulses the mine's glow and, the first time the player comes within 9 units of any mine, shows
/// the nearby-mines notice.
/// </summary>
public class MineLight : MonoBehaviour {
	private Renderer rend;
	private Transform Target;
	private ExtraItemADs Ob_ExtraItemADs;
	private float playerDistance;

	void Start () {
		// Leaves the glow loop unstarted if the object has no Renderer.
		rend = this.gameObject.GetComponent<Renderer> ().GetComponent<Renderer> ();
		increasingPower ();

		if(GameObject.Find("FPS Player")){
			Target = GameObject.Find("FPS Player").transform;
		}
		// The nearby-mines notice is only hooked up when is_apply_chang is set; otherwise
		// Ob_ExtraItemADs stays null and only the flag is raised.
		if(PlayerPref.is_apply_chang){
			Ob_ExtraItemADs = GameObject.Find ("GP_Manager").GetComponent<ExtraItemADs> ();
		}
	}

	void colorUpdate(float t){
		rend.material.SetFloat ("_InnerColorPower", t);
	}

	void increasingPower(){
		// Rises 0.25 to 1 in 0.35 s, then hands off to decreasingPower, so the pair loops forever
		// with a 0.7 s pulse.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0.25f, "to", 1.0f, "time", 0.35f, "easetype", iTween.EaseType.easeInOutCubic, "onupdate", "colorUpdate", "oncomplete", "decreasingPower"));
	}
	void decreasingPower(){
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1.0f, "to", 0.25f, "time", 0.35f, "easetype", iTween.EaseType.easeInOutCubic, "onupdate", "colorUpdate", "oncomplete", "increasingPower"));
	}

	// Update is called once per frame
	void Update () {
		// The player is looked up again until an "FPS Player" object exists.
		if(Target == null && GameObject.Find("FPS Player")){
			Target = GameObject.Find("FPS Player").transform;
		}
		if(Target == null){
			return;
		}
		playerDistance = Vector3.Distance (Target.position,transform.position);

		// isMinesTextShow is a shared static, so the notice fires once across all mines, not once
		// per mine.
		if(!PlayerPref.isMinesTextShow && playerDistance <= 9f){
			if(Ob_ExtraItemADs != null){
				Ob_ExtraItemADs.MinesNearby_in ();
			}
			PlayerPref.isMinesTextShow = true;
		}
	}
}
