/*
 * Patrols three waypoints in a loop, stops to face its target once within 70 units, and plays its
 * death once firstshoot is 1 or more. The per-frame order is fixed: refresh the target, measure
 * four distances, advance the waypoint, then run the patrol, aim or dead block. isfiring and
 * distance4 are public for the turret, and only the aim block sets isfiring to true.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Walker like Legs_LT; its isfiring and distance4 are read by its Legs_10Shoot. The fallback
/// tag here is Player, not Enemy.
/// </summary>
public class Legs_Lt10 : MonoBehaviour {
	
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
	/// Current waypoint (1, 2 or 3). It advances on arrival within 6 units and wraps from 3 to 1.
	/// </summary>
	public int movepoint;

	public bool togglegamescore;
	public GameObject scorer;


	void Start () {


		// The target starts as the scene object with this exact name. If that is null, Update
		// swaps in the object that carries the Player tag.
		player = GameObject.Find("Lt_Jet (1)");
		firstshoot = 0;

		anim = gameObject.GetComponent<Animator>();

		movepoint = 1;


		speed = 3f;
		togglegamescore = true;
		isfiring = false;

		runspeed = 8.00f;

	}


	void Update () {
		if (player == null) {
			player = GameObject.FindGameObjectWithTag("Player");
		}
		distance1 = Vector3.Distance (transform.position, point1.transform.position);
		distance2 = Vector3.Distance (transform.position, point2.transform.position);
		distance3 = Vector3.Distance (transform.position, point3.transform.position);
		// Unlike the distances to the three points, this value is the one the turret uses to
		// choose a bullet speed.
		distance4 = Vector3.Distance (transform.position, player.transform.position);

		// These checks run in sequence every frame. If the unit is within 6 units of two points,
		// the last matching one decides movepoint.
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


				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);

				transform.LookAt (point1.transform.position);

			}

			if (movepoint == 2) {
				anim.SetBool ("IsWalking", true);
				anim.SetBool ("Isdead", false);
				anim.SetBool ("Isidle", false);
				anim.SetBool ("IsWalkBack", false);

				// speed × deltaTime limits the step, for example 3 × 0.016 = 0.048 units per
				// frame. MoveTowards stops exactly at point2.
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

		// In this state the unit does not move, only turns toward the target. When distance4 grows
		// past 70 again, the patrol resumes at the current movepoint.
		if (firstshoot == 0 && distance4 <= 70) {
			isfiring = true;
			transform.LookAt(player.transform.position);
			anim.SetBool ("IsWalking", false);
			anim.SetBool ("Isdead", false);
			anim.SetBool ("Isidle", true);
			anim.SetBool ("IsWalkBack", false);

		}
		// A firstshoot between 0 and 1 satisfies none of the three blocks, so the unit keeps its
		// last pose and isfiring value.
		if (firstshoot >= 1) {
			isfiring = false;

			anim.SetBool ("IsWalking", false);
			anim.SetBool ("Isdead", true);
			anim.SetBool ("Isidle", false);
			anim.SetBool ("IsWalkBack", false);

			// The 1.5-second delay gives the death animation time to play. The call recurs on each
			// frame until the object is removed.
			Destroy (gameObject, 1.5f);


			// This award runs only once per unit, because the flag is cleared in the same block.
			if (togglegamescore) {
				Debug.Log ("Score is increased");
				scorer.GetComponent<score> ().GameScore += 100;
				scorer.GetComponent<score> ().count += 1;
				togglegamescore = false;

			}
		}

	}
}
