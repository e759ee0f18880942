/*
 * Fires bullets for the Med3_Shield_behaviour found on this object or a parent, reading its
 * isfiring flag and player distance every frame. The distance falls into one of five
 * non-overlapping bands, each with its own bullet speed and reload time. timer counts down only
 * while a band matches and firing is set, so it pauses rather than resets when neither holds.
 */
using UnityEngine;
public class Med3_Shield_Shoot : MonoBehaviour {
	
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target;
	Med3_Shield_behaviour unit;
	
	void Start () {
		// The first shot waits for 4 seconds of firing time. Later shots wait for the band's
		// reload, which is 1 to 1.2 seconds.
		timer = 4;
		speed = 105;
		unit = GetComponentInParent<Med3_Shield_behaviour> ();
	}
	
	
	
	// Update is called once per frame
	void Update () 
	{
		if((unit.isfiring) && (unit.distance4 > 70 && unit.distance4 <= 85))
		{
			speed = 275;
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				Rigidbody obj = Instantiate(bullet, point.transform.position,transform.rotation) as Rigidbody;
				// TransformDirection turns the local forward axis into world space, so the bullet
				// leaves along the shooter's facing at speed units per second. The muzzle effect
				// spawns at the same point.
				obj.velocity =  transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer =1.1f;
			}
			
		}
	
		if((unit.distance4 > 60 && unit.distance4 <= 70) && (unit.isfiring))
		{
			speed=255;
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				Rigidbody obj = Instantiate(bullet, point.transform.position,transform.rotation) as Rigidbody;
				obj.velocity =  transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer =1.2f;
			}
		}
	
		if((unit.distance4 >= 40 && unit.distance4 <=60 ) && (unit.isfiring))
		{
			speed= 248;
			timer -= Time.deltaTime;
			if (timer <=0)
			{
				Rigidbody obj = Instantiate(bullet, point.transform.position,transform.rotation) as Rigidbody;
				obj.velocity =  transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer =1.1f;
			}
		}
		
		if(unit.distance4 >25 && unit.distance4 <40  && unit.isfiring)
		{
			speed=225;
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				Rigidbody obj = Instantiate(bullet, point.transform.position,transform.rotation) as Rigidbody;
				obj.velocity =  transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer =1.1f;
			}
		}
		// The bands split at 25, 40, 60, 70 and 85. A distance of exactly 40 or 60 lands in the
		// 248 band, exactly 70 lands in the 255 band, and 0 or anything above 85 lands in none.
		if(unit.distance4 > 0 && unit.distance4 <=25 && unit.isfiring)
		{
			speed=210;
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				Rigidbody obj = Instantiate(bullet, point.transform.position,transform.rotation) as Rigidbody;
				obj.velocity =  transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1;
			}
		}
		
	}
}
