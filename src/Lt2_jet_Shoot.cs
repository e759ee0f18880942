/*
 * Spawns bullets for the Lt2_jet_behaviour on this object or a parent whenever its isfiring field
 * is true. The bullet speed depends on which of five distance4 bands the value falls in, from 275
 * beyond 70 down to 210 within 25. One timer serves all bands. It starts at 4, counts down only in
 * frames inside a band, and after each shot is reset to a band-specific gap of 1 to 1.2 seconds.
 */
using UnityEngine;

public class Lt2_jet_Shoot : MonoBehaviour
{
    public float speed;
    public GameObject Muzzle;
    public Rigidbody bullet;
    public GameObject player;
    public GameObject point;
    public float timer;
    public Transform target;
    Lt2_jet_behaviour unit;
    // Start is called before the first frame update
    void Start()
    {
        timer = 4;
        speed = 105f;
        // Looked up once, so Update reads this same component for the object's lifetime.
        unit = GetComponentInParent<Lt2_jet_behaviour>();
   
    }

    // Update is called once per frame
    void Update()
        {
        if (unit.isfiring == true)
        {
            // Band edges: (70,85], (60,70], [40,60], (25,40), (0,25]; no value fits two bands, so
            // the timer falls at most once a frame.
            if (unit.distance4 > 70f && unit.distance4 <= 85f)
            {
                speed = 275f;
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    Rigidbody rbinstant;
                    rbinstant = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
                    // Local +Z scaled by speed, turned into world space, gives the bullet's launch
                    // velocity along this object's facing.
                    rbinstant.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
                    Instantiate(Muzzle, point.transform.position, transform.rotation);
                    timer = 1.1f;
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
                    // At distance4 65, the first shot follows 4 seconds of countdown and later
                    // ones come every 1.2 seconds, the longest gap of the five bands.
                    timer = 1.2f;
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
                    // A switch between bands keeps the remaining time, so the next shot may use
                    // the gap set by the previous band.
                    timer = 1.1f;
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
                    timer = 1.1f;
                }
            }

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
                    // The nearest band fires on the shortest gap, 1 second.
                    timer = 1f;
                }
            }
        }
    }
}
