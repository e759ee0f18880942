/*
 * Fires bullets for the LeveltwoEnemy3 on this object or a parent, reading its isfiring and
 * distance4 each frame. While isfiring is true, distance4 selects one of five non-overlapping
 * bands. Each band has its own bullet speed, from 275 at the far end down to 210 up close. A
 * single countdown spawns a bullet and a muzzle effect when it runs out, starting at 4 seconds and
 * restarting at 1 after each shot.
 */
using UnityEngine;

public class LeveltwoEnemy3Shoot : MonoBehaviour
{
    public float speed;
    public GameObject Muzzle;
    public Rigidbody bullet;
    public GameObject player;
    public GameObject point;
    public float timer;
    public Transform target;
    LeveltwoEnemy3 unit;
    // Start is called before the first frame update
    void Start()
    {
        // Time counts down only while distance4 sits in a band with isfiring true, and the
        // remainder is kept between firing spells.
        timer = 4;
        speed = 105f;
        unit = GetComponentInParent<LeveltwoEnemy3>();
   
    }

    // Update is called once per frame
    void Update()
        {
        if (unit.isfiring == true)
        {
            // Bands are (70,85], (60,70], [40,60], (25,40) and (0,25]; 60 and 40 both fall in
            // [40,60], so each value matches one band and the timer drops once per frame.
            if (unit.distance4 > 70f && unit.distance4 <= 85f)
            {
                speed = 275f;
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    Rigidbody rbinstant;
                    rbinstant = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                    // The velocity points along this object's own forward axis in world space, so
                    // aim comes from this transform's rotation.
                    rbinstant.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                    Instantiate(Muzzle, point.transform.position, transform.rotation);
                    timer = 1f;
                }
            }
            if (unit.distance4 > 60f && unit.distance4 <= 70f && unit.isfiring == true)
            {
                speed = 255f;
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    Rigidbody rbinstant;
                    rbinstant = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                    rbinstant.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                    Instantiate(Muzzle, point.transform.position, transform.rotation);
                    timer = 1f;
                }
            }

            if (unit.distance4 >= 40f && unit.distance4 <= 60f && unit.isfiring == true)
            {
                speed = 248f;
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    Rigidbody rbinstant;
                    rbinstant = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                    rbinstant.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                    Instantiate(Muzzle, point.transform.position, transform.rotation);
                    timer = 1f;
                }
            }

            if (unit.distance4 > 25f && unit.distance4 < 40f && unit.isfiring == true)
            {
                speed = 225f;
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    Rigidbody rbinstant;
                    rbinstant = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                    rbinstant.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                    Instantiate(Muzzle, point.transform.position, transform.rotation);
                    timer = 1f;
                }
            }

            // A distance4 of exactly 0 matches no band, so the countdown pauses that frame.
            if (unit.distance4 > 0f && unit.distance4 <= 25f && unit.isfiring == true)
            {
                speed = 210f;
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    Rigidbody rbinstant;
                    rbinstant = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                    rbinstant.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                    Instantiate(Muzzle, point.transform.position, transform.rotation);
                    timer = 1f;
                }
            }
        }
    }
}
