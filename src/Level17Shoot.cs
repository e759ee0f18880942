/*
 * Each frame picks the one distance band that holds the parent unit's distance4, counts the shared
 * timer down while in it, and on expiry spawns a bullet at a band-specific speed plus a muzzle
 * object. The bands cover (0, 85] without overlap, so at most one shot fires per frame, and
 * nothing happens beyond 85 or at exactly 0.
 */
using UnityEngine;

/// <summary>
/// Fires only while its Level17's isfiring is set. Level17 only sets it when distance4 is 70 or
/// less, so the band above 70 never fires.
/// </summary>
public class Level17Shoot : MonoBehaviour {

	public float speed;

	public GameObject Muzzle;

	public Rigidbody bullet;

	public GameObject player;

	public GameObject point;

	public float timer;

	public Transform target;
	Level17 unit;

	private void Start ()
	{
		// The first shot needs 4 seconds of accumulated in-band time; after that each band resets
		// the timer to its own delay.
		this.timer = 4.0f;
		this.speed = 105.0f;
		// GetComponentInParent also checks this object itself; Update needs a Level17 here or
		// above, or unit is null.
		this.unit = GetComponentInParent<Level17> ();
	}

	private void Update ()
	{
		if (unit.isfiring && unit.distance4 > 70.0f && unit.distance4 <= 85.0f)
		{
			this.speed = 275.0f;
			// The countdown is shared by all bands and only runs while one is active, so it pauses
			// out of range and carries across band changes.
			this.timer -= Time.deltaTime;
			if (this.timer <= 0.0f)
			{
				Rigidbody rigidbody = Instantiate (this.bullet, this.point.transform.position, base.transform.rotation) as Rigidbody;
				// TransformDirection turns the local +z velocity into world space along this
				// object's forward axis.
				rigidbody.velocity = base.transform.TransformDirection (new Vector3 (0.0f, 0.0f, this.speed));
				Instantiate (this.Muzzle, this.point.transform.position, base.transform.rotation);
				// The reset overwrites any overshoot below zero rather than carrying it, so even a
				// long frame yields a single shot.
				this.timer = 1.1f;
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
				// Moving from 65 to 50 with 0.7 s left, the next shot still fires 0.7 s later, at
				// speed 248, and then resets to 1.1.
				this.timer = 1.2f;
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
				this.timer = 1.1f;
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
				this.timer = 1.1f;
			}
		}

		if (unit.distance4 > 0.0f && unit.distance4 <= 25.0f && unit.isfiring)
		{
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
