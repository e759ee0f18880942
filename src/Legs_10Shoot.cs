/*
 * Spawns bullet rigidbodies from the point object while the Legs_Lt10 on this object or a parent
 * has isfiring set, and picks launch speed from that unit's distance4. The walker writes both
 * values in its own Update, and this Update only reads them, so each decision uses the walker's
 * latest values. Shots are spaced by a countdown, and each shot also spawns a Muzzle copy at the
 * same position and rotation.
 */
using UnityEngine;

/// <summary>
/// Fires along this object's forward axis while the paired Legs_Lt10 reports isfiring, with
/// projectile speed chosen by its distance4. Each Legs_Lt10 drives only its own turret.
/// </summary>
public class Legs_10Shoot : MonoBehaviour {

	public float speed;

	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;

	public GameObject point;

	/// <summary>
	/// Seconds left before the next shot. It only counts down on frames where distance4 falls
	/// inside one of the bands below.
	/// </summary>
	public float  timer;

	public Transform target;
	Legs_Lt10 unit;

	// Use this for initialization
	void Start () {
		// The first shot in range waits 4 seconds. Each shot then resets the timer to 1, so later
		// shots come once a second.
		timer = 4.00f;
		speed = 105;
		// Update reads unit on every frame, so a Legs_Lt10 must sit on this GameObject or one of
		// its ancestors.
		unit = GetComponentInParent<Legs_Lt10> ();

	}

	// Update is called once per frame
	void Update () {

		if (unit.isfiring) {
			if (unit.distance4 > 70 && unit.distance4 <= 85) {
				speed = 275;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet1 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet1.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}
			}
			// The bands do not overlap: 60 belongs to the band below and 40 to the one after it.
			// So at most one block runs per frame, and the timer drops by one deltaTime at most.
			if (unit.distance4 > 60 && unit.distance4 <= 70 && unit.isfiring) {
				speed = 255;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet2 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					// TransformDirection turns the local forward vector into world space. For
					// example, distance4 = 65 sends the bullet along this turret's facing at 255
					// units per second.
					bullet2.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}

			if (unit.distance4 >= 40 && unit.distance4 <= 60 && unit.isfiring) {
				speed = 248;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet3 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet3.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}

			if (unit.distance4 > 25 && unit.distance4 < 40 && unit.isfiring) {
				speed = 225;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet4 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet4.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}
			// A distance4 of exactly 0 matches no band, so that frame neither counts down nor
			// fires.
			if (unit.distance4 > 0 && unit.distance4 <= 25 && unit.isfiring) {
				speed = 210;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet5 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet5.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}
		}
	}



}
