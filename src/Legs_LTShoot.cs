/*
 * Launches a bullet and a muzzle effect from point whenever the parent Legs_LT is firing and the
 * countdown has run out. The walker computes isfiring and distance4, and this script maps
 * distance4 to one of five launch speeds. Shots come 4 seconds after the first in-range frame,
 * then every second.
 */
using UnityEngine;

/// <summary>
/// Turret driven by the isfiring and distance4 of its own Legs_LT.
/// </summary>
public class Legs_LTShoot : MonoBehaviour {

	public float speed;

	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;

	public GameObject point;

	/// <summary>
	/// Shared by all five bands. It counts down only on frames where distance4 lies inside some
	/// band.
	/// </summary>
	public float  timer;

	public Transform target;
	Legs_LT unit;
	
	void Start () {
		timer = 4.00f;
		speed = 105;
		// Looked up once at start. Every later Update reads isfiring and distance4 from this
		// reference.
		unit = GetComponentInParent<Legs_LT> ();

	}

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
			// The upper limit here is inclusive, so distance4 = 70 uses 255. Lower distances drop
			// through the bands below.
			if (unit.distance4 > 60 && unit.distance4 <= 70 && unit.isfiring) {
				speed = 255;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					// The velocity is the local (0, 0, speed) vector converted to world space, so
					// the bullet follows the turret's forward axis whatever the turret's rotation.
					Rigidbody bullet2 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet2.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}

			// Both 40 and 60 fall in this band, because its neighbours exclude them. For example,
			// distance4 = 60 launches at 248.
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
			// A distance4 of exactly 0 fits no band, so no countdown or shot happens on that
			// frame.
			if (unit.distance4 > 0 && unit.distance4 <= 25 && unit.isfiring) {
				speed = 210;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet5 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet5.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					// After every shot the timer resets to 1, not 4. Continuous firing therefore
					// comes once per second, plus up to one frame's time.
					timer = 1.00f;
				}

			}
		}
	}



}
