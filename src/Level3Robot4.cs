using UnityEngine;

/// <summary>
/// The same patrol-then-face logic as Level17, targeting "Legs_Heavy_lvl1 (1)". anim, distance4 and
/// isfiring are static and shared across instances.
/// </summary>
public class Level3Robot4 : MonoBehaviour {

	public GameObject point1;

	public GameObject point2;

	public GameObject point3;

	public float distance3;

	public static Animator anim;

	public static float distance4;

	public GameObject player;

	public float distance1;

	public float distance2;

	public float firstshoot;

	public static bool isfiring;

	public float speed;

	public float runspeed;

	public int movepoint;

	public bool togglegamescore;

	public GameObject scorer;

	private void Start ()
	{
		this.player = GameObject.Find ("Legs_Heavy_lvl1 (1)");
		this.firstshoot = 0.0f;
		Level3Robot4.anim = base.gameObject.GetComponent<Animator> ();
		this.movepoint = 1;
		this.speed = 3.0f;
		this.togglegamescore = true;
		Level3Robot4.isfiring = false;
		this.runspeed = 8.0f;
	}

	private void Update ()
	{
		// Picks the first object tagged "Enemy" when the named one is missing or destroyed.
		if (this.player == null)
		{
			this.player = GameObject.FindGameObjectWithTag ("Enemy");
		}

		// The last matching waypoint check decides movepoint when the arrival radii overlap.
		this.distance1 = Vector3.Distance (base.transform.position, this.point1.transform.position);
		this.distance2 = Vector3.Distance (base.transform.position, this.point2.transform.position);
		this.distance3 = Vector3.Distance (base.transform.position, this.point3.transform.position);
		Level3Robot4.distance4 = Vector3.Distance (base.transform.position, this.player.transform.position);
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

		// Patrol runs only while alive (firstshoot 0) and the target is beyond 70.
		if (this.firstshoot == 0.0f && Level3Robot4.distance4 > 70.0f)
		{
			Level3Robot4.isfiring = false;
			if (this.movepoint == 1)
			{
				Level3Robot4.anim.SetBool ("IsWalking", true);
				Level3Robot4.anim.SetBool ("Isdead", false);
				Level3Robot4.anim.SetBool ("Isidle", false);
				Level3Robot4.anim.SetBool ("IsWalkBack", false);
				base.transform.position = Vector3.MoveTowards (base.transform.position, this.point1.transform.position, this.speed * Time.deltaTime);
				base.transform.LookAt (this.point1.transform.position);
			}

			if (this.movepoint == 2)
			{
				Level3Robot4.anim.SetBool ("IsWalking", true);
				Level3Robot4.anim.SetBool ("Isdead", false);
				Level3Robot4.anim.SetBool ("Isidle", false);
				Level3Robot4.anim.SetBool ("IsWalkBack", false);
				base.transform.position = Vector3.MoveTowards (base.transform.position, this.point2.transform.position, this.speed * Time.deltaTime);
				base.transform.LookAt (this.point2.transform.position);
			}

			if (this.movepoint == 3)
			{
				Level3Robot4.anim.SetBool ("IsWalking", true);
				Level3Robot4.anim.SetBool ("Isdead", false);
				Level3Robot4.anim.SetBool ("Isidle", false);
				Level3Robot4.anim.SetBool ("IsWalkBack", false);
				base.transform.position = Vector3.MoveTowards (base.transform.position, this.point3.transform.position, this.speed * Time.deltaTime);
				base.transform.LookAt (this.point3.transform.position);
			}
		}

		// Exactly 70 counts as in firing range.
		if (this.firstshoot == 0.0f && Level3Robot4.distance4 <= 70.0f)
		{
			Level3Robot4.isfiring = true;
			base.transform.LookAt (this.player.transform.position);
			Level3Robot4.anim.SetBool ("IsWalking", false);
			Level3Robot4.anim.SetBool ("Isdead", false);
			Level3Robot4.anim.SetBool ("Isidle", true);
			Level3Robot4.anim.SetBool ("IsWalkBack", false);
		}

		// firstshoot of 1 or more kills this enemy. It is never set here, so another component
		// must raise it.
		if (this.firstshoot >= 1.0f)
		{
			Level3Robot4.isfiring = false;
			Level3Robot4.anim.SetBool ("IsWalking", false);
			Level3Robot4.anim.SetBool ("Isdead", true);
			Level3Robot4.anim.SetBool ("Isidle", false);
			Level3Robot4.anim.SetBool ("IsWalkBack", false);
			// Repeated each frame; the earliest 1.5 second timer destroys the object.
			Destroy (base.gameObject, 1.5f);
			if (this.togglegamescore)
			{
				Debug.Log ("Score is increased");
				// Adds 0, so this kill does not change the score or count.
				this.scorer.GetComponent<score> ().GameScore = this.scorer.GetComponent<score> ().GameScore + 0;
				this.scorer.GetComponent<score> ().count = this.scorer.GetComponent<score> ().count + 0;
				this.togglegamescore = false;
			}
		}
	}
}
