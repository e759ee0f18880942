/*
 * Spawns a bullet and a muzzle effect from point whenever timer runs out, taking the bullet speed
 * and the next delay from the player distance that the parent behaviour reports. The five distance
 * bands are tested in turn but do not overlap, so timer drops at most once per frame. It keeps its
 * value while the unit is not firing or when no band matches.
 */
using UnityEngine;

/// <summary>
/// Shooter bound to the state of its Med_shield2_bahaviour; bullet speed drops from 275 to 210 as
/// the player closes.
/// </summary>
public class Med_shield2_Shoot : MonoBehaviour {
	
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target;
	Med_shield2_bahaviour unit;
	
	void Start () {
		// The first bullet needs 4 seconds spent in the firing bands. After each shot, timer is
		// reset to the band's reload of 1 to 1.2 seconds.
		timer = 4;
		speed = 105;
		unit = GetComponentInParent<Med_shield2_bahaviour> ();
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
				// The local +Z velocity is converted to world space, so the bullet travels the way
				// this transform faces. The Muzzle prefab is placed at the same spawn point and
				// rotation.
				obj.velocity =  transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.1f;
			}
		}
	
		if((unit.distance4 > 60 && unit.distance4 <= 70) && (unit.isfiring))
		{
			speed= 255;
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				Rigidbody obj = Instantiate(bullet, point.transform.position,transform.rotation) as Rigidbody;
				obj.velocity =  transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.2f;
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
				timer = 1.1f;
			}
		}
		
		if(unit.distance4 > 25 && unit.distance4 < 40  && unit.isfiring)
		{
			speed= 225;
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				Rigidbody obj = Instantiate(bullet, point.transform.position,transform.rotation) as Rigidbody;
				obj.velocity =  transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1.1f;
			}
		}
		// Band edges by example: 25 falls here, 40 and 60 fall in the 248 band, and 70 falls in
		// the 255 band. A distance of 0 or anything above 85 fires nothing.
		if(unit.distance4 > 0 && unit.distance4 <= 25 && unit.isfiring)
		{
			speed= 210;
			timer -= Time.deltaTime;
			if (timer <=0)
			{
				Rigidbody obj = Instantiate(bullet, point.transform.position,transform.rotation) as Rigidbody;
				obj.velocity =  transform.TransformDirection(new Vector3(0,0,speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1f;
			}
		}
		
	}
}
