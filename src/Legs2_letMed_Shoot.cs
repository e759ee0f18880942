/*
 * Fires bullets and muzzle effects from point while its Legs2_letMed_behaviour unit reports
 * isfiring. Bullet speed falls as the unit gets closer to its target: 275, 255, 248, 225 and 210
 * units per second, from the farthest band to the nearest. Unlike LT_JETShoot, the wait after each
 * shot depends on the band.
 */
using UnityEngine;

/// <summary>
/// Uses the same banded firing as LT_JETShoot, driven by the isfiring and distance4 of its
/// Legs2_letMed_behaviour.
/// </summary>
public class Legs2_letMed_Shoot : MonoBehaviour
{
	public float speed;
    public GameObject Muzzle;
   public Rigidbody bullet;
   
   public GameObject player;
    
    public GameObject point;
    public float timer;

    public Transform target;
    Legs2_letMed_behaviour unit;

    // Start is called before the first frame update
    void Start()
    {
    	// A 4 second initial countdown delays the first shot. Every band overwrites the 105 speed
    	// before it is used.
    	timer = 4f;
        speed = 105f;
        unit = GetComponentInParent<Legs2_letMed_behaviour>();
    }

    // Update is called once per frame
    void Update()
    {
        
        
          
           

            // A distance4 of 85 still fires here, while 85.1 fires in no band. A value of exactly
            // 70 falls to the next band instead.
            if (unit.isfiring == true && unit.distance4 > 70f && unit.distance4 <= 85f)
            {
                speed = 275f;
                // The countdown advances only during frames spent firing in some band, and the
                // same timer carries over from band to band.
                timer -= Time.deltaTime;
                if (timer <= 0)
            {
                Rigidbody clone;
                Vector3 velocity;
                clone = Instantiate(bullet, point.transform.position,
                transform.rotation) as Rigidbody;
                velocity = new Vector3(0, 0, speed);
                // Converts the local forward speed into world space using this object's rotation,
                // so the bullet flies the way the shooter faces.
                velocity = transform.TransformDirection(velocity);
                clone.velocity = velocity;

                Instantiate(Muzzle, point.transform.position,
                transform.rotation);
                

                // The wait after a shot is 1.1 seconds here, 1.2 in the 60 to 70 band, 1.1 in the
                // two middle bands, and 1 within 25 units.
                timer = 1.1f;
            }




            }


            if (unit.distance4 > 60f && unit.distance4 <= 70f && unit.isfiring)
            {
                speed = 255f;
                timer -= Time.deltaTime;
                if (timer <= 0)
            {
                Rigidbody clone;
                Vector3 velocity;
                clone = Instantiate(bullet, point.transform.position,
                transform.rotation) as Rigidbody;
                velocity = new Vector3(0, 0, speed);
                velocity = transform.TransformDirection(velocity);
                clone.velocity = velocity;

                Instantiate(Muzzle, point.transform.position,
                transform.rotation);
                

                timer = 1.2f;
            }


               


            }

            if (unit.distance4 >= 40f && unit.distance4 <= 60f && unit.isfiring)
            {
                speed = 248f;
                timer -= Time.deltaTime;
                if (timer <= 0)
            {
                Rigidbody clone;
                Vector3 velocity;
                clone = Instantiate(bullet, point.transform.position,
                transform.rotation) as Rigidbody;
                velocity = new Vector3(0, 0, speed);
                velocity = transform.TransformDirection(velocity);
                clone.velocity = velocity;

                Instantiate(Muzzle, point.transform.position,
                transform.rotation);
                

                timer = 1.1f;
            }


                


            }

             // The upper limit is strictly below 40, because exactly 40 belongs to the band above,
             // which includes both 40 and 60.
             if (unit.distance4 > 25f && unit.distance4 < 40f && unit.isfiring)
            {
                speed = 225f;
                timer -= Time.deltaTime;
                if (timer <= 0)
            {
                Rigidbody clone;
                Vector3 velocity;
                clone = Instantiate(bullet, point.transform.position,
                transform.rotation) as Rigidbody;
                velocity = new Vector3(0, 0, speed);
                velocity = transform.TransformDirection(velocity);
                clone.velocity = velocity;

                Instantiate(Muzzle, point.transform.position,
                transform.rotation);
                

                timer = 1.1f;
            }
                


            }

             // Requires distance4 above zero, so a unit exactly on its target does not fire. The
             // behaviour writes PositiveInfinity when it has no target, and no band accepts that
             // value.
             if (unit.distance4 > 0f && unit.distance4 <= 25f && unit.isfiring)
            {
                speed = 210f;
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                Rigidbody clone;
                Vector3 velocity;
                clone = Instantiate(bullet, point.transform.position,
                transform.rotation) as Rigidbody;

                velocity = new Vector3(0, 0, speed);
                velocity = transform.TransformDirection(velocity);
                clone.velocity = velocity;

                Instantiate(Muzzle, point.transform.position,
                transform.rotation);
                

                timer = 1f;
            }

                


            }

    }
}
