/*
 * Plays the animation named in anim_name on start and, when Gun is set, hides it and reactivates
 * it 32 seconds later.
 */
using UnityEngine;

public class StartAnimaiotn : MonoBehaviour {

	private Animator anim;
	public string anim_name;
	public GameObject Gun;

	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator> ();
		anim.Play (anim_name);
		if (Gun != null) {
			Gun.SetActive (false);
			Invoke ("gunshow",32f);
		}

	}

	void gunshow()
	{

		Gun.SetActive (true);
	}
}
