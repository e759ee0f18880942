using UnityEngine;

/// <summary>
/// isOver is set by Health about three seconds after the player dies.
/// </summary>
public class end2 : MonoBehaviour {
	public static bool isOver;
}
