/*
 * Fires bullet copies from point at a speed chosen by the distance band of the Legs_Med it belongs
 * to. Shots happen only while that walker's isfiring is true, and one timer spaces them: 4 seconds
 * before the first, then 1 second between later ones. Each shot also instantiates Muzzle at the
 * same position and rotation.
 */
using UnityEngine;


/// <summary>
/// Turret paired with a Legs_Med walker, reading that walker's isfiring and distance4.
/// </summary>
public class Legs_MedShoot : MonoBehaviour {

	public float speed;

	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;

	public GameObject point;

	/// <summary>
	/// Seconds until the next shot. Frames whose distance4 falls outside every band leave it
	/// unchanged.
	/// </summary>
	public float  timer;

	public Transform target;
	Legs_Med unit;

	// Use this for initialization
	void Start () {
		timer = 4.00f;
		speed = 105;
		// Found on this GameObject or a parent. Update reads unit's isfiring and distance4 on
		// every frame.
		unit = GetComponentInParent<Legs_Med> ();

	}

	// Update is called once per frame
	void Update () {

		if (unit.isfiring) {
			// Bands do not overlap, so a single frame decrements the timer at most once.
			if (unit.distance4 >  70 && unit.distance4<= 85) {
				speed = 275;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet1 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet1.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}
			}
			// The 70 boundary belongs to this band, so a distance4 of exactly 70 launches bullets
			// at 255.
			if (unit.distance4 > 60 && unit.distance4 <= 70 && unit.isfiring) {
				speed = 255;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet2 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet2.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}

			if (unit.distance4 >= 40 && unit.distance4 <= 60 && unit.isfiring) {
				speed = 248;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					// transform.rotation is applied to the spawned bullet, and its velocity is the
					// turret's forward axis scaled by speed, for example 248 at distance4 = 50.
					Rigidbody bullet3 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet3.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}

			// This band excludes 40, which the 40–60 band already covers. A distance of 30 gives
			// 225.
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
			// The band starts above 0, so a distance4 of exactly 0 produces no shot. For example,
			// 20 gives 210.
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
