using UnityEngine;

/// <summary>
/// On GP_Manager: ends the mission when time is over, or when a bomber blows up beside the player.
/// </summary>
public class GP_manager : MonoBehaviour {
	public GameObject Explosion;
	public GameObject TimeOver;

	public void Timeover(Vector3 position){
		Instantiate (Explosion, position, Quaternion.identity);
		TimeOver.SetActive (true);
	}
}
