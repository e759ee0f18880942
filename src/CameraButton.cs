using UnityEngine;

/// <summary>
/// The camera mode: first person (Isfps) or third person (Istps).
/// </summary>
public class CameraButton : MonoBehaviour {
	public static bool Isfps;
	public static bool Istps;
}
