/*
 * Runs one unit's per-frame loop: distances to three waypoints and the target are re-measured, the
 * waypoint index advances on arrival within 6 units, and at most one state runs: walk, stand
 * facing the target, or die and score. Level3Robot4Shoot reads isfiring and distance4 from here to
 * decide when and how fast to fire. Nothing in this file raises firstshoot above its starting 0.
 */
using UnityEngine;

/// <summary>
/// The same patrol-then-face logic as Level17, targeting "Legs_Heavy_lvl1 (1)". anim, distance4 and
/// isfiring are each instance's own.
/// </summary>
public class Level3Robot4 : MonoBehaviour {

	public GameObject point1;

	public GameObject point2;

	public GameObject point3;

	public float distance3;

	public Animator anim;

	public float distance4;

	public GameObject player;

	public float distance1;

	public float distance2;

	public float firstshoot;

	public bool isfiring;

	public float speed;

	public float runspeed;

	public int movepoint;

	public bool togglegamescore;

	public GameObject scorer;

	private void Start ()
	{
		// Exact-name lookup of an active object; a null result is retried by tag in Update.
		this.player = GameObject.Find ("Legs_Heavy_lvl1 (1)");
		this.firstshoot = 0.0f;
		this.anim = base.gameObject.GetComponent<Animator> ();
		this.movepoint = 1;
		this.speed = 3.0f;
		this.togglegamescore = true;
		this.isfiring = false;
		this.runspeed = 8.0f;
	}

	private void Update ()
	{
		if (this.player == null)
		{
			this.player = GameObject.FindGameObjectWithTag ("Enemy");
		}

		this.distance1 = Vector3.Distance (base.transform.position, this.point1.transform.position);
		this.distance2 = Vector3.Distance (base.transform.position, this.point2.transform.position);
		this.distance3 = Vector3.Distance (base.transform.position, this.point3.transform.position);
		// Infinity for a missing target chooses the walk state and falls outside every firing
		// band.
		this.distance4 = this.player == null ? float.PositiveInfinity : Vector3.Distance (base.transform.position, this.player.transform.position);
		// The checks are sequential, so the last match wins: near point2 and point3 together ends
		// on 1.
		if (this.distance1 < 6.0f)
		{
			this.movepoint = 2;
		}

		if (this.distance2 < 6.0f)
		{
			this.movepoint = 3;
		}

		if (this.distance3 < 6.0f)
		{
			this.movepoint = 1;
		}

		// Walking at speed 3 means about 3 units per second; LookAt after each step keeps forward
		// on the current waypoint.
		if (this.firstshoot == 0.0f && this.distance4 > 70.0f)
		{
			this.isfiring = false;
			if (this.movepoint == 1)
			{
				this.anim.SetBool ("IsWalking", true);
				this.anim.SetBool ("Isdead", false);
				this.anim.SetBool ("Isidle", false);
				this.anim.SetBool ("IsWalkBack", false);
				base.transform.position = Vector3.MoveTowards (base.transform.position, this.point1.transform.position, this.speed * Time.deltaTime);
				base.transform.LookAt (this.point1.transform.position);
			}

			if (this.movepoint == 2)
			{
				this.anim.SetBool ("IsWalking", true);
				this.anim.SetBool ("Isdead", false);
				this.anim.SetBool ("Isidle", false);
				this.anim.SetBool ("IsWalkBack", false);
				base.transform.position = Vector3.MoveTowards (base.transform.position, this.point2.transform.position, this.speed * Time.deltaTime);
				base.transform.LookAt (this.point2.transform.position);
			}

			if (this.movepoint == 3)
			{
				this.anim.SetBool ("IsWalking", true);
				this.anim.SetBool ("Isdead", false);
				this.anim.SetBool ("Isidle", false);
				this.anim.SetBool ("IsWalkBack", false);
				base.transform.position = Vector3.MoveTowards (base.transform.position, this.point3.transform.position, this.speed * Time.deltaTime);
				base.transform.LookAt (this.point3.transform.position);
			}
		}

		// Standing branch: no movement, and movepoint is preserved for when the target moves
		// beyond 70.
		if (this.firstshoot == 0.0f && this.distance4 <= 70.0f)
		{
			this.isfiring = true;
			base.transform.LookAt (this.player.transform.position);
			this.anim.SetBool ("IsWalking", false);
			this.anim.SetBool ("Isdead", false);
			this.anim.SetBool ("Isidle", true);
			this.anim.SetBool ("IsWalkBack", false);
		}

		// With firstshoot between 0 and 1, neither this nor the states above run.
		if (this.firstshoot >= 1.0f)
		{
			this.isfiring = false;
			this.anim.SetBool ("IsWalking", false);
			this.anim.SetBool ("Isdead", true);
			this.anim.SetBool ("Isidle", false);
			this.anim.SetBool ("IsWalkBack", false);
			Destroy (base.gameObject, 1.5f);
			// Runs every frame until the 1.5-second Destroy completes, so the flag limits scoring
			// to once; scorer must be assigned outside this file.
			if (this.togglegamescore)
			{
				Debug.Log ("Score is increased");
				// Adds 100 to GameScore and one to count for this kill.
				this.scorer.GetComponent<score> ().GameScore += 100;
				this.scorer.GetComponent<score> ().count += 1;
				this.togglegamescore = false;
			}
		}
	}
}
