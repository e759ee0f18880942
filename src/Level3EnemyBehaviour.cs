/*
 * Moves one melee enemy each frame while the player lives: patrol the three waypoints when the
 * player is 30 or more away, run at the player from 5 to under 30, and attack inside 5. Health
 * comes from the Level3EnemyHealth on the same object, and at 0 only Death_3 plays. Once
 * Health.PlayerDead is set, every instance heads for point3 instead.
 */
using UnityEngine;

public class Level3EnemyBehaviour : MonoBehaviour {

	public GameObject point1;

	public GameObject point2;

	public GameObject point3;

	public float distance3;

	public float distance4;

	public GameObject player;

	public float distance1;

	public float distance2;

	public float firstshoot;

	/// <summary>
	/// Static, so all instances share one flag; each Start clears it and the last instance to write
	/// it in a frame wins.
	/// </summary>
	public static bool attacking;

	public float speed;

	public float runspeed;

	public int movepoint;

	public float timerss;

	private void Start ()
	{
		// Looked up once with no retry; Update reads player's transform every frame, even after
		// the player dies.
		this.player = GameObject.FindGameObjectWithTag ("Player");
		this.firstshoot = 0.0f;
		this.timerss = 1.0f;
		this.movepoint = 1;
		this.speed = 2.0f;
		Level3EnemyBehaviour.attacking = false;
		this.runspeed = 8.0f;
	}

	private void Update ()
	{
		this.distance1 = Vector3.Distance (base.transform.position, this.point1.transform.position);
		this.distance2 = Vector3.Distance (base.transform.position, this.point2.transform.position);
		this.distance3 = Vector3.Distance (base.transform.position, this.point3.transform.position);
		this.distance4 = Vector3.Distance (base.transform.position, this.player.transform.position);
		if (!Health.PlayerDead)
		{
			if (this.distance1 < 2.0f)
			{
				this.movepoint = 2;
			}

			if (this.distance2 < 2.0f)
			{
				this.movepoint = 3;
			}

			if (this.distance3 < 2.0f)
			{
				this.movepoint = 1;
			}

			// A firstshoot above 0 with the player 30 or more away matches no branch, so the unit
			// stands still.
			if (this.firstshoot == 0.0f && this.distance4 >= 30.0f && base.gameObject.GetComponent<Level3EnemyHealth> ().currentHealth > 0)
			{
				Level3EnemyBehaviour.attacking = false;
				if (this.movepoint == 1)
				{
					base.GetComponent<Animation> ().Play ("Run");
					base.transform.position = Vector3.MoveTowards (base.transform.position, this.point1.transform.position, this.speed * Time.deltaTime);
					base.transform.LookAt (this.point1.transform.position);
				}

				if (this.movepoint == 2)
				{
					base.GetComponent<Animation> ().Play ("Run");
					base.transform.position = Vector3.MoveTowards (base.transform.position, this.point2.transform.position, this.speed * Time.deltaTime);
					base.transform.LookAt (this.point2.transform.position);
				}

				if (this.movepoint == 3)
				{
					base.GetComponent<Animation> ().Play ("Run");
					base.transform.position = Vector3.MoveTowards (base.transform.position, this.point3.transform.position, this.speed * Time.deltaTime);
					base.transform.LookAt (this.point3.transform.position);
				}
			}
			else if (this.firstshoot >= 0.0f && this.distance4 < 30.0f && this.distance4 >= 5.0f && base.gameObject.GetComponent<Level3EnemyHealth> ().currentHealth > 0)
			{
				// Chases at the same speed 2 used for patrol.
				base.GetComponent<Animation> ().Play ("Run");
				base.transform.position = Vector3.MoveTowards (base.transform.position, this.player.transform.position, this.speed * Time.deltaTime);
				base.transform.LookAt (this.player.transform.position);
			}
			else if (this.firstshoot >= 0.0f && this.distance4 < 5.0f && base.gameObject.GetComponent<Level3EnemyHealth> ().currentHealth > 0)
			{
				base.GetComponent<Animation> ().Play ("Attack_1");
				Level3EnemyBehaviour.attacking = true;
				this.timerss -= Time.deltaTime;
				base.transform.position = Vector3.MoveTowards (base.transform.position, this.player.transform.position, this.speed * Time.deltaTime);
				base.transform.LookAt (this.player.transform.position);
				// 1 damage each time timerss runs out, so once a second while in range.
				if (this.timerss <= 0.0f)
				{
					this.player.GetComponent<Health> ().TakeDamage (1);
				}
			}

			// Once currentHealth is 0 none of the branches above run, and Death_3 replaces the
			// clip TakeDama started.
			if (base.gameObject.GetComponent<Level3EnemyHealth> ().currentHealth <= 0)
			{
				base.GetComponent<Animation> ().Play ("Death_3");
			}

			// Resetting after the damage check means each expiry deals one hit and clears
			// attacking for that frame; the attack branch sets it again next frame if still in
			// range.
			if (this.timerss <= 0.0f)
			{
				Level3EnemyBehaviour.attacking = false;
				this.timerss = 1.0f;
			}
		}
		else if (Health.PlayerDead)
		{
			// Accepts every movepoint value this file assigns; with waypoint switching skipped,
			// the unit runs to point3 and stays there.
			if (this.movepoint == 3 || this.movepoint == 1 || this.movepoint == 0 || this.movepoint == 2)
			{
				base.GetComponent<Animation> ().Play ("Run");
				base.transform.position = Vector3.MoveTowards (base.transform.position, this.point3.transform.position, this.speed * Time.deltaTime);
				base.transform.LookAt (this.point3.transform.position);
			}
		}
	}
}
