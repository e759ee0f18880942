/*
 * Patrols three waypoints and stops to face a target object once it is within 70 units, writing
 * isfiring and distance4 every frame. Once firstshoot is 1 or more, it plays the death animation,
 * is removed after 1.5 seconds and adds to the score once. The target starts as one named scene
 * object and, when that object is missing, is replaced by an object tagged Enemy.
 */
using UnityEngine;

/// <summary>
/// Runs the same patrol and face logic as LT_JET, and its isfiring and distance4 feed its
/// Legs2_letMed_Shoot.
/// </summary>
public class Legs2_letMed_behaviour : MonoBehaviour
{

    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public float distance3;
    public Animator anim;
    /// <summary>
    /// distance4 and isfiring are this unit's own. It writes them each frame for its own
    /// shooter.
    /// </summary>
    public float distance4;
    public GameObject player;
    public float distance1, distance2;
    public float firstshoot;
    public bool isfiring = false;
    public float speed, runspeed;
    public int movepoint;
    public bool togglegamescore;
    public GameObject scorer;



    
    void Start()
    {
        // Looks up the target by its exact object name. If none exists, Update searches by tag
        // instead.
        player =  GameObject.Find("Med_Shield_Upgrade (2)");
        firstshoot = 0;
        anim = gameObject.GetComponent<Animator>();
        movepoint = 1;
        speed = 3f;
        togglegamescore = true;
        isfiring = false;
        runspeed = 8f;
    }





    void Update()
    {

        if(player == null)
        {
         // FindGameObjectWithTag returns one tagged object, or null when none exists, in which
         // case the search repeats next frame.
         player = GameObject.FindGameObjectWithTag("Enemy");
        }



        distance1 = Vector3.Distance(transform.position, point1.transform.position);
        distance2 = Vector3.Distance(transform.position, point2.transform.position);
        distance3 = Vector3.Distance(transform.position, point3.transform.position);
        // With no target, distance4 becomes positive infinity. That sends the unit into the patrol
        // branch and clears isfiring, so the LookAt on player below is never reached while player
        // is null.
        distance4 = player == null ? float.PositiveInfinity : Vector3.Distance(transform.position, player.transform.position);

        // Waypoint switching uses a 6 unit arrival radius. Reaching point3 wraps movepoint back to
        // 1, which gives an endless 1, 2, 3 loop.
        if (distance1 < 6f)
        {
            movepoint = 2;
        }

        if (distance2 < 6f)
        {
            movepoint = 3;
        }

        if (distance3 < 6f)
        {
            movepoint = 1;
        }

        // A firstshoot between 0 and 1 matches none of the three branches, so the animator and
        // isfiring keep their previous values.
        if (firstshoot == 0 && distance4 > 70f)
        {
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

        if (firstshoot == 0 && distance4 <= 70f)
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

            // Removal is delayed by 1.5 seconds, and during that time this branch runs again on
            // each frame.
            Destroy(this.gameObject, 1.5f);

            if (togglegamescore == true)
            {
                Debug.Log("Score is increased");
                // Adds 100 and one kill, and togglegamescore limits it to one pass.
                scorer.GetComponent<score>().GameScore += 100;
                scorer.GetComponent<score>().count += 1;
                togglegamescore = false;
            }
        }



       

    }
   

    
}
