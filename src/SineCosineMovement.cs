/*
 * Moves the object around its starting local position: x follows a sine at speed, y one at double
 * speed, each scaled by strength and shifted by startOffset, and z is held at 0.
 */
using UnityEngine;

public class SineCosineMovement : MonoBehaviour {
	public Vector2 startOffset;
	public Vector2 strength;
	public float speed;
	Vector3 startPos;

	void Start () {
		startPos = transform.localPosition;
	}
	
	void Update () {
		transform.localPosition = new Vector3 (startPos.x + Mathf.Sin (Time.time * speed + startOffset.x) * strength.x, startPos.y + Mathf.Sin (Time.time * speed * 2f + startOffset.y) * strength.y, 0f);
	}
}
