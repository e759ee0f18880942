/*
 * Drives one patrolling unit by re-measuring waypoint and target distances every frame, advancing
 * the waypoint index, then running at most one state: walk, hold and face the target, or die. The
 * state leaves this class only through public fields and Animator bools, which Level17Shoot polls.
 * firstshoot starts at 0 and nothing in this class raises it.
 */
using UnityEngine;

/// <summary>
/// Patrols point1, point2, point3 in a loop while the target is beyond 70 units, then stops, faces
/// it and raises isfiring. anim, distance4 and isfiring are each instance's own,
/// read by its Level17Shoot.
/// </summary>
public class Level17 : MonoBehaviour {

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
		this.player = GameObject.Find ("Lt_Jet");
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
		// Retried every frame while no target is held, including when the named object was absent
		// at Start.
		if (this.player == null)
		{
			this.player = GameObject.FindGameObjectWithTag ("Enemy");
		}

		this.distance1 = Vector3.Distance (base.transform.position, this.point1.transform.position);
		this.distance2 = Vector3.Distance (base.transform.position, this.point2.transform.position);
		this.distance3 = Vector3.Distance (base.transform.position, this.point3.transform.position);
		// With no target, infinity keeps the unit walking and outside every firing band, instead
		// of throwing on a null transform.
		this.distance4 = this.player == null ? float.PositiveInfinity : Vector3.Distance (base.transform.position, this.player.transform.position);
		// The three checks run in order on distances taken before this frame's move, so the last
		// match wins: within 6 units of both point1 and point2 gives 3.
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

		// At speed 3 and 60 frames per second, MoveTowards steps about 0.05 units a frame and
		// never overshoots; every state writes all four Animator bools so only one of them is
		// true.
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

		// A distance4 of 70 or less implies a non-null target; movepoint is kept, so the patrol
		// resumes toward the same waypoint once the target moves beyond 70.
		if (this.firstshoot == 0.0f && this.distance4 <= 70.0f)
		{
			this.isfiring = true;
			base.transform.LookAt (this.player.transform.position);
			this.anim.SetBool ("IsWalking", false);
			this.anim.SetBool ("Isdead", false);
			this.anim.SetBool ("Isidle", true);
			this.anim.SetBool ("IsWalkBack", false);
		}

		// For firstshoot strictly between 0 and 1, no state runs and isfiring keeps its last
		// value.
		if (this.firstshoot >= 1.0f)
		{
			this.isfiring = false;
			this.anim.SetBool ("IsWalking", false);
			this.anim.SetBool ("Isdead", true);
			this.anim.SetBool ("Isidle", false);
			this.anim.SetBool ("IsWalkBack", false);
			Destroy (base.gameObject, 1.5f);
			// This branch repeats every frame until the delayed Destroy lands, so the flag scores
			// only once; scorer is not assigned here and must already hold a score component.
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
