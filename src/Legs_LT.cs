/*
 * Moves a unit around three waypoints, turns to face a target within 70 units, and dies once
 * firstshoot reaches 1. Each Update measures the distances, picks the next waypoint, then runs one
 * of three state blocks: patrol, aim or dead. The aim block sets isfiring for the turret, and the
 * other two clear it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Walks point1, point2, point3 in a loop, stops to face player when within 70 units, and plays
/// death once firstshoot reaches 1 or more. anim, distance4 and isfiring are this unit's own,
/// and its Legs_LTShoot turret reads them.
/// </summary>
public class Legs_LT : MonoBehaviour {
	
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;

	public float distance3; 

	public Animator anim;
	public float distance4;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float firstshoot ;


	public bool isfiring;

	public float speed;
	public float runspeed;

	/// <summary>
	/// Index (1 to 3) of the waypoint being walked to. Coming within 6 units of a point advances
	/// it, and after point3 it wraps back to 1.
	/// </summary>
	public int movepoint;

	public bool togglegamescore;
	public GameObject scorer;

	// Use this for initialization
	void Start () {


		// The target is found by its exact scene name. If it is missing or is destroyed later,
		// Update looks it up again by the Enemy tag.
		player = GameObject.Find("Legs_Heavy_lvl1 (2)");
		firstshoot = 0;

		anim = gameObject.GetComponent<Animator>();

		movepoint = 1;


		speed = 3f;
		togglegamescore = true;
		isfiring = false;

		runspeed = 8.00f;

	}

	// Update is called once per frame
	void Update () {
		if (player == null) {
			player = GameObject.FindGameObjectWithTag("Enemy");
		}
		distance1 = Vector3.Distance (transform.position, point1.transform.position);
		distance2 = Vector3.Distance (transform.position, point2.transform.position);
		distance3 = Vector3.Distance (transform.position, point3.transform.position);
		// With no target left, the distance counts as out of range, so the unit patrols.
		distance4 = player == null ? float.PositiveInfinity : Vector3.Distance (transform.position, player.transform.position);

		// These checks run in order, so a unit within 6 units of two points at once takes the
		// later point's index.
		if (distance1 < 6 ) {
			movepoint = 2;
		}

		if (distance2 < 6) {
			movepoint = 3;
		}

		if (distance3 < 6) {
			movepoint = 1;
		}
		if (firstshoot == 0 && distance4 > 70) {
			isfiring = false;
			if (movepoint == 1) {

				anim.SetBool ("IsWalking", true);
				anim.SetBool ("Isdead", false);
				anim.SetBool ("Isidle", false);
				anim.SetBool ("IsWalkBack", false);


				// MoveTowards never overshoots the waypoint. At 3 units per second and 60 frames
				// per second, the unit covers 0.05 units each frame.
				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);

				transform.LookAt (point1.transform.position);

			}

			if (movepoint == 2) {
				anim.SetBool ("IsWalking", true);
				anim.SetBool ("Isdead", false);
				anim.SetBool ("Isidle", false);
				anim.SetBool ("IsWalkBack", false);

				transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);

				transform.LookAt (point2.transform.position);

			}

			if (movepoint == 3) {
				anim.SetBool ("IsWalking", true);
				anim.SetBool ("Isdead", false);
				anim.SetBool ("Isidle", false);
				anim.SetBool ("IsWalkBack", false);

				transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, speed * Time.deltaTime);

				transform.LookAt (point3.transform.position);
			}

		}

		// This block dereferences player, and the infinite distance4 used when there is no target
		// keeps it from running.
		if (firstshoot == 0 && distance4 <= 70) {
			isfiring = true;
			transform.LookAt(player.transform.position);
			anim.SetBool ("IsWalking", false);
			anim.SetBool ("Isdead", false);
			anim.SetBool ("Isidle", true);
			anim.SetBool ("IsWalkBack", false);


		}
		// A firstshoot strictly between 0 and 1 matches none of the three blocks, so the unit
		// holds its place and its last animation.
		if (firstshoot >= 1) {
			isfiring = false;

			anim.SetBool ("IsWalking", false);
			anim.SetBool ("Isdead", true);
			anim.SetBool ("Isidle", false);
			anim.SetBool ("IsWalkBack", false);

			Destroy (gameObject, 1.5f);


			// This block runs on every frame until the object is removed. togglegamescore limits
			// the 100-point award and the count increment to the first dead frame.
			if (togglegamescore) {
				Debug.Log ("Score is increased");
				scorer.GetComponent<score> ().GameScore += 100;
				scorer.GetComponent<score> ().count += 1;
				togglegamescore = false;

			}
		}


	}
}
