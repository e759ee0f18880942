/*
 * Shoots bullets from a spawn point along this object's forward axis while the parent
 * Med_shield_Behaviour reports firing. One countdown timer gates every shot. Each distance band
 * sets its own speed and reload, so the reload that applies is the one for the band at the moment
 * of firing.
 */
using UnityEngine;

/// <summary>
/// Fires only while its Med_shield_Behaviour's isfiring is set, with bullet speed and reload time
/// chosen by distance4 band; outside 0 to 85 it never fires.
/// </summary>
public class Med_shield_Shoot : MonoBehaviour 
{

	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target;
	Med_shield_Behaviour unit;

	void Start () 
	{
		// The first shot waits four seconds of in-band firing time, because the timer only counts
		// down inside a band.
		timer = 4f;
		speed = 105f;
		// Update reads this every frame, so the object must sit under one carrying
		// Med_shield_Behaviour.
		unit = GetComponentInParent<Med_shield_Behaviour> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
			// The bands do not overlap: 70 falls in the 60–70 band, 40 and 60 in the 40–60 band,
			// and 25 in the 0–25 band. So at most one band ticks the timer per frame.
			if(unit.isfiring && unit.distance4 > 70f && unit.distance4 <= 85f)
			{
				speed = 275f;
				timer -= Time.deltaTime;
				if(timer <= 0f)
				{
					Rigidbody clone;
					clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
					// Velocity is the band speed along local z, turned into world space; here that
					// is 275 units per second forward.
					clone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 1.1f;
				}
			}

		if(unit.distance4 > 60f && unit.distance4 <= 70f && unit.isfiring)
		{
			speed = 255f;
			timer -= Time.deltaTime;
			if(timer <= 0f)
			{
				Rigidbody clone;
				clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.2f;
			}
		}

		if(unit.distance4 >= 40f && unit.distance4 <= 60f && unit.isfiring)
		{
			speed = 248f;
			timer -= Time.deltaTime;
			if(timer <= 0f)
			{
				Rigidbody clone;
				clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.1f;
			}
		}

		if(unit.distance4 > 25f && unit.distance4 < 40f && unit.isfiring)
		{
			speed = 225f;
			timer -= Time.deltaTime;
			if(timer <= 0f)
			{
				Rigidbody clone;
				clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.1f;
			}
		}

		if(unit.distance4 > 0 && unit.distance4 <= 25f && unit.isfiring)
		{
			speed = 210f;
			timer -= Time.deltaTime;
			if(timer <= 0f)
			{
				Rigidbody clone;
				clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
				clone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1f;
			}
		}

	}
}
