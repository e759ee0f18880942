/*
 * Reads the parent unit's isfiring and distance4 every frame, finds the one band (70,85], (60,70],
 * [40,60], (25,40) or (0,25] holding the distance, and runs a shared countdown. On reaching zero
 * it spawns a bullet and a muzzle object at point and restarts the countdown at 1 second.
 */
using UnityEngine;

/// <summary>
/// Fires while its Level3Robot4's isfiring is set, with a shot every second and speed chosen by
/// distance band: nearer means slower.
/// </summary>
public class Level3Robot4Shoot : MonoBehaviour {

	public float speed;

	public GameObject Muzzle;

	public Rigidbody bullet;

	public GameObject player;

	public GameObject point;

	public float timer;

	public Transform target;
	Level3Robot4 unit;

	private void Start ()
	{
		// The first shot waits 4 seconds of in-band time; speed 105 is replaced by each band
		// before a shot.
		this.timer = 4.0f;
		this.speed = 105.0f;
		// Includes this object; without a Level3Robot4 here or above, unit is null and Update
		// throws.
		this.unit = GetComponentInParent<Level3Robot4> ();
	}

	private void Update ()
	{
		if (unit.isfiring && unit.distance4 > 70.0f && unit.distance4 <= 85.0f)
		{
			this.speed = 275.0f;
			// Time only accrues inside a band, so stepping out of range keeps the remainder for
			// later.
			this.timer -= Time.deltaTime;
			if (this.timer <= 0.0f)
			{
				Rigidbody rigidbody = Instantiate (this.bullet, this.point.transform.position, base.transform.rotation) as Rigidbody;
				// Velocity along this object's forward axis: local (0, 0, 275) in world space, 275
				// units per second.
				rigidbody.velocity = base.transform.TransformDirection (new Vector3 (0.0f, 0.0f, this.speed));
				Instantiate (this.Muzzle, this.point.transform.position, base.transform.rotation);
				// Any time below zero is discarded, not carried, so fire never exceeds one shot
				// per frame.
				this.timer = 1.0f;
			}
		}

		if (unit.distance4 > 60.0f && unit.distance4 <= 70.0f && unit.isfiring)
		{
			this.speed = 255.0f;
			this.timer -= Time.deltaTime;
			if (this.timer <= 0.0f)
			{
				Rigidbody rigidbody2 = Instantiate (this.bullet, this.point.transform.position, base.transform.rotation) as Rigidbody;
				rigidbody2.velocity = base.transform.TransformDirection (new Vector3 (0.0f, 0.0f, this.speed));
				Instantiate (this.Muzzle, this.point.transform.position, base.transform.rotation);
				this.timer = 1.0f;
			}
		}

		if (unit.distance4 >= 40.0f && unit.distance4 <= 60.0f && unit.isfiring)
		{
			this.speed = 248.0f;
			this.timer -= Time.deltaTime;
			if (this.timer <= 0.0f)
			{
				Rigidbody rigidbody3 = Instantiate (this.bullet, this.point.transform.position, base.transform.rotation) as Rigidbody;
				rigidbody3.velocity = base.transform.TransformDirection (new Vector3 (0.0f, 0.0f, this.speed));
				Instantiate (this.Muzzle, this.point.transform.position, base.transform.rotation);
				this.timer = 1.0f;
			}
		}

		if (unit.distance4 > 25.0f && unit.distance4 < 40.0f && unit.isfiring)
		{
			this.speed = 225.0f;
			this.timer -= Time.deltaTime;
			if (this.timer <= 0.0f)
			{
				Rigidbody rigidbody4 = Instantiate (this.bullet, this.point.transform.position, base.transform.rotation) as Rigidbody;
				rigidbody4.velocity = base.transform.TransformDirection (new Vector3 (0.0f, 0.0f, this.speed));
				Instantiate (this.Muzzle, this.point.transform.position, base.transform.rotation);
				this.timer = 1.0f;
			}
		}

		if (unit.distance4 > 0.0f && unit.distance4 <= 25.0f && unit.isfiring)
		{
			// If distance4 drops from 30 to 20 with 0.4 s left, the shot fires 0.4 s later at 210,
			// not 225.
			this.speed = 210.0f;
			this.timer -= Time.deltaTime;
			if (this.timer <= 0.0f)
			{
				Rigidbody rigidbody5 = Instantiate (this.bullet, this.point.transform.position, base.transform.rotation) as Rigidbody;
				rigidbody5.velocity = base.transform.TransformDirection (new Vector3 (0.0f, 0.0f, this.speed));
				Instantiate (this.Muzzle, this.point.transform.position, base.transform.rotation);
				this.timer = 1.0f;
			}
		}
	}
}
