/*
 * Spawns a bullet and a muzzle effect at point at a fixed interval while its unit is firing, and
 * launches the bullet along this object's forward axis. Each Update tests five distance bands in
 * turn. The band that contains the unit's distance4 sets the launch speed, ticks the timer down,
 * and fires when the timer reaches zero.
 */
using UnityEngine;

/// <summary>
/// Fires only while its LT_JET's isfiring is set, and picks bullet speed from the band that unit's
/// distance4 falls in.
/// </summary>
public class LT_JETShoot : MonoBehaviour
{

    public float speed;
    public GameObject Muzzle;
   public Rigidbody bullet;
   
   public GameObject player;
    
    public GameObject point;
    public float timer;

    public Transform target;
    LT_JET unit;

    // Start is called before the first frame update
    void Start()
    {
    	// The first shot waits for 4 seconds of in-band firing time, and each later shot waits 1
    	// second.
    	timer = 4f;
        speed = 105f;
        // GetComponentInParent searches this GameObject first and then its parents.
        unit = GetComponentInParent<LT_JET>();
    }

    // Update is called once per frame
    void Update()
    {
        
        
          
           

            // The bands are (70,85], (60,70], [40,60], (25,40) and (0,25]. They do not overlap, so
            // at most one fires per frame. Example: a distance4 of 60 falls only in the 248 band,
            // and so does 40. Outside the bands, including exactly 0 and anything above 85,
            // nothing fires and the timer keeps its value.
            if (unit.isfiring == true && unit.distance4 > 70f && unit.distance4 <= 85f)
            {
                speed = 275f;
                // The timer decreases only while a band is active, and all bands share it, so
                // moving from one band to another keeps the remaining countdown.
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    Rigidbody clone;
                    Vector3 velocity;
                    clone = Instantiate(bullet, point.transform.position,
                    transform.rotation) as Rigidbody;
                    // The speed is set along local z, and TransformDirection turns it into world
                    // space. A bullet fired here therefore leaves at 275 units per second along
                    // this object's forward direction.
                    velocity = new Vector3(0, 0, speed);
                    velocity = transform.TransformDirection(velocity);
                    clone.velocity = velocity;

                    Instantiate(Muzzle, point.transform.position,
                    transform.rotation);


                    // Setting the timer to 1 instead of adding 1 drops any overshoot below zero.
                    // The gap between shots is therefore at least one second but less than one
                    // second plus one frame.
                    timer = 1f;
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
                

                timer = 1f;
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
                

                timer = 1f;
            }


                


            }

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
                

                timer = 1f;
            }
                


            }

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
