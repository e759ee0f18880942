using UnityEngine;


/// <summary>
/// Turret paired with Legs_Med; its static fields are shared by every Legs_Med walker.
/// </summary>
public class Legs_MedShoot : MonoBehaviour {

	public float speed;

	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;

	public GameObject point;

	public float  timer;

	public Transform target;

	// Use this for initialization
	void Start () {
		// 4 second delay before the first shot, 1 second afterwards, timed only in band.
		timer = 4.00f;
		speed = 105;

	}

	// Update is called once per frame
	void Update () {

		if (Legs_Med.isfiring) {
			// Cannot run while firing because isfiring is set only at distance 70 or less.
			if (Legs_Med.distance4 >  70 && Legs_Med.distance4<= 85) {
				speed = 275;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet1 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					// Shot speed along local +Z, e.g. 210 units per second at a distance of 20.
					bullet1.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}
			}
			if (Legs_Med.distance4 > 60 && Legs_Med.distance4 <= 70 && Legs_Med.isfiring) {
				speed = 255;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet2 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet2.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}

			// Bands meet at 40 and 60 with no overlap, so one band at most reduces the timer each
			// frame.
			if (Legs_Med.distance4 >= 40 && Legs_Med.distance4 <= 60 && Legs_Med.isfiring) {
				speed = 248;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet3 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet3.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}

			if (Legs_Med.distance4 > 25 && Legs_Med.distance4 < 40 && Legs_Med.isfiring) {
				speed = 225;
				timer -= Time.deltaTime;
				if (timer <= 0f) {

					Rigidbody bullet4 = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
					bullet4.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
					Instantiate (Muzzle, point.transform.position, transform.rotation);
					timer = 1.00f;
				}

			}
			// Distance of exactly 0 falls in no band.
			if (Legs_Med.distance4 > 0 && Legs_Med.distance4 <= 25 && Legs_Med.isfiring) {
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
