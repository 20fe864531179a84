using UnityEngine;

public class RotateGameobject : MonoBehaviour {

	public int speed = 10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// speed is degrees per second around the local Y axis; deltaTime keeps it independent of
		// frame rate.
		transform.Rotate (0, Time.deltaTime * speed, 0);
	}
}
