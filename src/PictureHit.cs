/*
 * On scene start, finds the Player object, clears the static destoryBullet.ishit flag, and sets
 * timer to 1 and timed to 5.
 */
using UnityEngine;

public class PictureHit : MonoBehaviour {
	public GameObject hit;
	public GUIStyle hitstyle;
	public Rect hitR;
	public float timer;
	public GUIStyle hitstyle1;

	public Rect hitR1;
	
	public GameObject alert;
	public float timed;
	public float healths;
	
	void Awake()
	{

	}
	void Start()
	{
	
			hit = GameObject.Find("Player");
		destoryBullet.ishit = false;
		timer = 1;
		timed = 5;

		
	}
	// Update is called once per frame
	void Update () {
	

	}
}
