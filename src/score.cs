using UnityEngine;

/// <summary>
/// The level's score and kill count; enemies add to them when they die.
/// </summary>
public class score : MonoBehaviour {
	public int GameScore;
	public int count;
}
