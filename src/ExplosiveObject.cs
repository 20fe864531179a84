using UnityEngine;

/// <summary>
/// The bomber's explosive, set on Suicide.exp_obj.
/// </summary>
public class ExplosiveObject : MonoBehaviour {
}
