/*
 * Re-measures waypoint and target distances every frame, advances the waypoint index and runs at
 * most one of walk, hold-and-face or die, publishing the result through public fields and Animator
 * bools that Level18Shoot polls. The target is looked up by the name "Team", with a tag fallback.
 * The death state here only animates and schedules destruction; no score changes.
 */
using UnityEngine;

/// <summary>
/// Patrols point1, point2, point3 in a loop while the target is beyond 70 units, then stops, faces
/// it and raises isfiring. anim, distance4 and isfiring are each instance's own.
/// </summary>
public class Level18 : MonoBehaviour {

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
		this.player = GameObject.Find ("Team");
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
			// Repeated each frame while no target is held, so a target spawned after Start is
			// still found.
			this.player = GameObject.FindGameObjectWithTag ("Enemy");
		}

		this.distance1 = Vector3.Distance (base.transform.position, this.point1.transform.position);
		this.distance2 = Vector3.Distance (base.transform.position, this.point2.transform.position);
		this.distance3 = Vector3.Distance (base.transform.position, this.point3.transform.position);
		// A missing target yields infinity, which selects the walk state and lies beyond every
		// Level18Shoot band.
		this.distance4 = this.player == null ? float.PositiveInfinity : Vector3.Distance (base.transform.position, this.player.transform.position);
		// These run in order on distances taken before the move, so the last match wins and the
		// new waypoint is used from the next frame.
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

		// MoveTowards caps each step at speed times deltaTime, 3 units per second, and stops on
		// the waypoint; the 6-unit radius above switches targets before it is reached.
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

		// No move happens here and movepoint is preserved, so walking resumes toward the same
		// waypoint once the target is beyond 70.
		if (this.firstshoot == 0.0f && this.distance4 <= 70.0f)
		{
			this.isfiring = true;
			base.transform.LookAt (this.player.transform.position);
			this.anim.SetBool ("IsWalking", false);
			this.anim.SetBool ("Isdead", false);
			this.anim.SetBool ("Isidle", true);
			this.anim.SetBool ("IsWalkBack", false);
		}

		// firstshoot is only zeroed in this file; between 0 and 1 no state runs and isfiring is
		// left as it was.
		if (this.firstshoot >= 1.0f)
		{
			this.isfiring = false;
			this.anim.SetBool ("IsWalking", false);
			this.anim.SetBool ("Isdead", true);
			this.anim.SetBool ("Isidle", false);
			this.anim.SetBool ("IsWalkBack", false);
			Destroy (base.gameObject, 1.5f);
		}
	}
}
