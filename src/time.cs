using UnityEngine;

/// <summary>
/// The level's timer object; the pause overlay turns it off and on.
/// </summary>
public class time : MonoBehaviour {
}
