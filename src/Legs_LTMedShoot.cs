/*
 * Fires at a rate and speed governed by the Legs_LTMed found on this object or above it. While
 * that unit's isfiring is true, the distance4 band sets bullet speed and a shared timer spaces the
 * shots. Each shot instantiates the bullet prefab at point with this turret's rotation, gives it a
 * world velocity along the turret's forward axis, and adds a Muzzle effect.
 */
using UnityEngine;

/// <summary>
/// Turret paired with Legs_LTMed, reading the isfiring and distance4 of its own
/// walker.
/// </summary>
public class Legs_LTMedShoot : MonoBehaviour {

	public float speed;

	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;

	public GameObject point;

	/// <summary>
	/// One countdown is shared by every distance band, so moving from one band to another keeps the
	/// remaining time.
	/// </summary>
	public float  timer;

	public Transform target;
	Legs_LTMed unit;

	// Use this for initialization
	void Start () {
		// The initial 4-second delay applies only before the first shot. After that, each shot
		// resets the timer to 1 second.
		timer = 4.00f;
		speed = 105;
		// GetComponentInParent also checks this GameObject itself, so the turret may share an
		// object with its walker or sit on a child of it.
		unit = GetComponentInParent<Legs_LTMed> ();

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
			// For example, distance4 = 70 lands here rather than in the 70–85 band, because that
			// band excludes 70.
			if (unit.distance4 > 60 && unit.distance4 <= 70 && unit.isfiring) {
				speed = 255;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					// The instantiated copy is cast to Rigidbody so its velocity can be set
					// directly. The prefab field is never modified.
					Rigidbody bullet2 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet2.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}

			// Both ends of this band are inclusive, while the neighbouring bands are open at 60
			// and at 40. So each distance maps to a single speed.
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
			// With distance4 = 10, this band sets speed to 210. The bullet then leaves at 210
			// units per second along the turret's facing once the timer runs out.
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
