/*
 * Walks the unit from point1 to point2 to point3 and back, turns to face a target within 70 units,
 * and handles death once firstshoot reaches 1. Per frame, Update refreshes the target, measures
 * distances, updates movepoint, and runs one state block for firstshoot values of 0 or at least 1.
 * Its isfiring and distance4 fields are what the turret on the same hierarchy reads.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Same walker logic as Legs_LT, feeding its Legs_MedShoot through isfiring and distance4.
/// </summary>
public class Legs_Med : MonoBehaviour {
	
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
	/// Which waypoint the unit heads toward. Arriving within 6 units moves it on, and after 3 it
	/// returns to 1.
	/// </summary>
	public int movepoint;

	public bool togglegamescore;
	public GameObject scorer;

	// Use this for initialization
	void Start () {


		// The target is first looked up by exact scene name. Update replaces it with an
		// Enemy-tagged object if it is null.
		player = GameObject.Find("Team (1)");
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

		// Because the checks are sequential and unconditional, when two points are both within 6
		// units the later check sets movepoint.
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


				// MoveTowards limits each step to speed × deltaTime without overshooting. At 3
				// units per second and 30 frames per second, the step is 0.1 units.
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

		// This block reads player.transform. The infinite distance4 used when no target exists
		// keeps it from entering here.
		if (firstshoot == 0 && distance4 <= 70) {
			isfiring = true;
			transform.LookAt(player.transform.position);
			anim.SetBool ("IsWalking", false);
			anim.SetBool ("Isdead", false);
			anim.SetBool ("Isidle", true);
			anim.SetBool ("IsWalkBack", false);

		}
		// Once firstshoot is at least 1, neither the patrol nor the aim block can run, so the unit
		// stays in this state until it is removed.
		if (firstshoot >= 1) {
			isfiring = false;

			anim.SetBool ("IsWalking", false);
			anim.SetBool ("Isdead", true);
			anim.SetBool ("Isidle", false);
			anim.SetBool ("IsWalkBack", false);

			Destroy (gameObject, 1.5f);


			// The flag is cleared in the same block, so the 100 points and the count increment
			// happen once per unit.
			if (togglegamescore) {
				Debug.Log ("Score is increased");
				scorer.GetComponent<score> ().GameScore += 100;
				scorer.GetComponent<score> ().count += 1;
				togglegamescore = false;

			}
		}

	}
}
