/*
 * Polls its Level18's isfiring and distance4 each frame, selects the single band containing the
 * distance, and decrements one shared timer while in it; on expiry it spawns a bullet moving along
 * this object's forward axis and a muzzle object at point. The bands are (70,85], (60,70],
 * [40,60], (25,40) and (0,25], so nothing fires beyond 85 or at exactly 0.
 */
using UnityEngine;

/// <summary>
/// Driven by the state of its own Level18. Every band refires after 1 second; only the shot speed
/// changes with distance.
/// </summary>
public class Level18Shoot : MonoBehaviour {

	public float speed;

	public GameObject Muzzle;

	public Rigidbody bullet;

	public GameObject player;

	public GameObject point;

	public float timer;

	public Transform target;
	Level18 unit;

	private void Start ()
	{
		// A unit must stay in a firing band for 4 seconds of total frame time before its first
		// shot; the 105 below is overwritten by every band before use.
		this.timer = 4.0f;
		this.speed = 105.0f;
		// Searches this object and then its parents; with no Level18 found, unit stays null and
		// Update throws.
		this.unit = GetComponentInParent<Level18> ();
	}

	private void Update ()
	{
		if (unit.isfiring && unit.distance4 > 70.0f && unit.distance4 <= 85.0f)
		{
			this.speed = 275.0f;
			// Only an active band counts down, so the remaining time survives leaving and
			// re-entering range.
			this.timer -= Time.deltaTime;
			if (this.timer <= 0.0f)
			{
				Rigidbody rigidbody = Instantiate (this.bullet, this.point.transform.position, base.transform.rotation) as Rigidbody;
				// The local vector (0, 0, speed) becomes world velocity along this transform's
				// forward direction; here that is 275 units per second.
				rigidbody.velocity = base.transform.TransformDirection (new Vector3 (0.0f, 0.0f, this.speed));
				Instantiate (this.Muzzle, this.point.transform.position, base.transform.rotation);
				// The fixed reset drops any negative remainder, capping fire at one shot per frame
				// and roughly one per second.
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
			// The nearest band gives the slowest shot, 210 against 275 in the farthest.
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
