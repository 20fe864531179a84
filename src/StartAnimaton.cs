/*
 * Plays the Animator state named by AnimationNamme once, when the object starts.
 */
using UnityEngine;

public class StartAnimaton : MonoBehaviour {


	private Animator anim;
	public string AnimationNamme;

	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator> ();
		anim.Play (AnimationNamme);
	}
	

}
