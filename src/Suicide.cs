/*
 * Checks each frame how far it is from Target. Under 30 units it sets animator layer 1 weight to
 * 0.3 and, once, triggers the extra-text display on GP_Manager. Under 3 units it calls Attack,
 * which passes its position to GP_manager.Timeover and marks it dead, then deactivates itself.
 */
using UnityEngine;


public class Suicide: MonoBehaviour {
	public Transform Target;
	private Animator anim;
	public ExplosiveObject exp_obj;
	void Start () {
		anim = GetComponent<Animator>();
		is_suiciderNearbyShow = false;
	}
	
	private string behavior = "default";
	private bool is_suiciderNearbyShow = false;
	private bool isDead = false;
	private float playerDistance;

	// Update is called once per frame
	void Update(){
		if (isDead)
			return;
		playerDistance = Vector3.Distance (Target.position, transform.position);

		if (playerDistance < 30) {
			anim.SetLayerWeight (1, 0.3f);
			if (!is_suiciderNearbyShow) {
				is_suiciderNearbyShow = true;
				if(GameObject.Find("GP_Manager").GetComponent<ExtraItemADs>()){
					GameObject.Find ("GP_Manager").GetComponent<ExtraItemADs>().ExtraTextShow_in ();
				}
			}
		}

		if(playerDistance <3){
			Attack();
			gameObject.SetActive(false);
		}
	}
	public void Attack(){
		if(GameObject.Find("GP_Manager").GetComponent<GP_manager>()){
			GameObject.Find ("GP_Manager").GetComponent<GP_manager>().Timeover (transform.position);
			// isDead is set only when GP_manager is found; otherwise Update keeps measuring.
			isDead = true;
		}
	}

}
