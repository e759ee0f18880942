/*
 * Runs one enemy from its distance to a target found by name, or to any "Enemy"-tagged object once
 * that target is gone. Beyond 70 units it patrols three waypoints at speed 3. Within 70 it stands
 * idle facing the target and raises isfiring, which LeveltwoEnemy3Shoot reads. Once firstshoot
 * reaches 1 or more it plays the death pose, is destroyed 1.5 seconds later and adds 100 score and
 * one kill once. Each branch sets all four Animator bools together, so exactly one of them is
 * true.
 */
using UnityEngine;

public class LeveltwoEnemy3 : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public float distance3;
    /// <summary>
    /// Each instance drives its own Animator.
    /// </summary>
    public Animator anim;
    /// <summary>
    /// Read by this unit's LeveltwoEnemy3Shoot; each instance sets its own in Update.
    /// </summary>
    public float distance4;
    public GameObject player;
    public float distance1;
    public float distance2;
    public float firstshoot;
    public bool isfiring;
    public float speed;
    public float runspeed;
    public int movepoint;
    // Start is called before the first frame update
    void Start()
    {
        // Found by exact scene name; if nothing has that name, player is null and Update runs the
        // tag search on its first frame.
        player = GameObject.Find("Med_Shield_Upgrade (1)");
        // Nothing in this class changes firstshoot, so the death branch runs only if it is set
        // from outside.
        firstshoot = 0;
        anim = gameObject.GetComponent<Animator>();
        movepoint = 1;
        speed = 3f;
        togglegamescore = true; isfiring = false;
        runspeed = 8f;
    }

    public GameObject scorer;
    public bool togglegamescore;
    

    // Update is called once per frame
    void Update()
    {
        // The fallback keeps distance4 valid after the named target is destroyed; with no "Enemy"
        // object either, distance4 counts as out of range.
        if (player == null)
        {
            player = GameObject.FindGameObjectWithTag("Enemy");
        }
        distance1 = Vector3.Distance(transform.position, point1.transform.position);
        distance2 = Vector3.Distance(transform.position, point2.transform.position);
        distance3 = Vector3.Distance(transform.position, point3.transform.position);
        distance4 = player == null ? float.PositiveInfinity : Vector3.Distance(transform.position, player.transform.position);

        // The waypoint radius here is 6 units; the later check wins when two points are in range.
        if (distance1 < 6)
        {
            
            movepoint = 2;
        }
        if (distance2 < 6)
        {
            
            movepoint = 3;
        }
        if (distance3 < 6)
        {
            
            movepoint = 1;
        }



        //Walking towards the points

        if (firstshoot == 0 && distance4 > 70)
        {
            // Patrol and the firing stance split at 70 with > and <=, so while firstshoot is 0
            // exactly one runs. An infinite distance picks patrol, which keeps the LookAt below
            // off a null target.
            isfiring = false;
            

            if (movepoint == 1)
            {
                anim.SetBool("IsWalking", true);
                anim.SetBool("Isdead", false);
                anim.SetBool("Isidle", false);
                anim.SetBool("IsWalkBack", false);
                transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                transform.LookAt(point1.transform.position);

            }
            if (movepoint == 2)
            {
                anim.SetBool("IsWalking", true);
                anim.SetBool("Isdead", false);
                anim.SetBool("Isidle", false);
                anim.SetBool("IsWalkBack", false);
                transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                transform.LookAt(point2.transform.position);

            }
            if (movepoint == 3)
            {
                anim.SetBool("IsWalking", true);
                anim.SetBool("Isdead", false);
                anim.SetBool("Isidle", false);
                anim.SetBool("IsWalkBack", false);
                transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                transform.LookAt(point3.transform.position);


            }

        }
        if (firstshoot == 0 && distance4 <= 70)
        {
            isfiring = true;
            
            transform.LookAt(player.transform.position);
            anim.SetBool("IsWalking", false);
            anim.SetBool("Isdead", false);
            anim.SetBool("Isidle", true);
            anim.SetBool("IsWalkBack", false);

        }

        if (firstshoot >= 1)
        {
            isfiring = false;
            
            anim.SetBool("IsWalking", false);
            anim.SetBool("Isdead", true);
            anim.SetBool("Isidle", false);
            anim.SetBool("IsWalkBack", false);
            // Called on every frame of this branch; the flag below keeps the score award to one.
            Destroy(gameObject, 1.5f);
            
            
            
            // Destroying this enemy adds 100 and one kill; the flag stops repeats.
            if (togglegamescore == true)
            {
                Debug.Log("Score is increased");
                scorer.GetComponent<score>().GameScore += 100;
                scorer.GetComponent<score>().count += 1;
                togglegamescore = false;
            }
        }
    }
}
