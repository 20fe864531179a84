using UnityEngine;

/// <summary>
/// Spawns the Menu prefab when the scene starts.
/// </summary>
public class MenuInstantiate : MonoBehaviour {
	public GameObject Menu;
	// Use this for initialization
	void Start () {
		Instantiate (Menu);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
