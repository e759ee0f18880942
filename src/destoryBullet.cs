using UnityEngine;

/// <summary>
/// ishit is the shared hit flag; PictureHit clears it at start.
/// </summary>
public class destoryBullet : MonoBehaviour {
	public static bool ishit;
}
