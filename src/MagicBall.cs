using UnityEngine;
using System.Collections;

/// <summary>
/// After a delay, flies forward while its own particle system plays, then spawns hitEffect and
/// snaps back to where it started.
/// </summary>
public class MagicBall : MonoBehaviour {
	public bool animate;
	// start position of gameobject is being stored
	Vector3 startPos;
	// Which particle effect should be instantiated after ball is destroyed
	public GameObject hitEffect;
	// Movement speed of ball
	public float speed = 5f;
	// Delay before ball is casted
	public float delay = 1.5f;


	// Method to start the animation
	public void startAnimation () {
		StartCoroutine (activate ());
	}

	/// <summary>
	/// startPos is read after the delay. A second call during flight records the ball's current
	/// position as its start.
	/// </summary>
	public IEnumerator activate () {
		// first wait as long as the delay is
		yield return new WaitForSeconds (delay);
		// store the position
		startPos = transform.position;
		// get particle effect and play it
		GetComponent <ParticleSystem> ().Play ();
		// We want the movement to run in the update function
		animate = true;
	}

	void Update () {
		if (animate) {
			// Move the ball
			transform.Translate(Vector3.forward * speed * Time.deltaTime);
			// if the particles run out (IsPlaying = false)
			if (!GetComponent <ParticleSystem> ().isPlaying) {
				// Create an instance of the impact effect
				GameObject clone = Instantiate (hitEffect, transform.position, Quaternion.identity);
				// Play the particle effect immediately
				clone.GetComponent <ParticleSystem> ().Play ();
				// destroy the impact particle effect after 5 secs
				Destroy (clone, 5f);
				// Set the object back to it's starting position
				transform.position = startPos;
				// No more moving until startAnimation is being called again
				animate = false;
			}
		}
	}
}
