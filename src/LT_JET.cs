/*
 * Moves one enemy around a loop of three waypoints until a player object is within 70 units, then
 * stops, faces it and raises isfiring. Each Update recomputes the distances to the waypoints and
 * the player, advances the waypoint index, and then picks among three states: patrol, engage, or
 * dying once firstshoot is 1 or more. The dying state plays the death animation, schedules removal
 * after 1.5 seconds and adds to the score object once.
 */
using UnityEngine;

public class LT_JET : MonoBehaviour
{

    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public float distance3;
    public Animator anim;
    /// <summary>
    /// distance4 and isfiring belong to this unit, and the LT_JETShoot turret on it (or under it)
    /// reads them.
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
        player =  GameObject.Find("Legs_LtPlayer");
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

        // Falls back to an object named Player when the name lookup in Start found nothing or the
        // found object has since been destroyed.
        if(player == null)
        {
         player = GameObject.Find("Player");
        }



        distance1 = Vector3.Distance(transform.position, point1.transform.position);
        distance2 = Vector3.Distance(transform.position, point2.transform.position);
        distance3 = Vector3.Distance(transform.position, point3.transform.position);
        distance4 = Vector3.Distance(transform.position, player.transform.position);

        // The three checks run in order, so movepoint cycles from 1 to 2 to 3 and back to 1.
        // Reaching within 6 units of point1 switches the target to point2, and so on. Example: at
        // 5.5 units from point1, movepoint becomes 2, and the next move heads for point2.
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

        if (firstshoot == 0 && distance4 > 70f)
        {
            isfiring = false;
            if (movepoint == 1)
            {
                anim.SetBool("IsWalking", true);
                anim.SetBool("Isdead", false);
                anim.SetBool("Isidle", false);
                anim.SetBool("IsWalkBack", false);
                // MoveTowards advances at most speed times the frame time, which is 3 units per
                // second, and never overshoots the waypoint.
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

        // A distance of exactly 70 lands here and not in the patrol branch, because the patrol
        // branch needs more than 70.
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

            // This branch runs again on every frame until removal, which is why togglegamescore
            // guards the score below.
            Destroy(this.gameObject, 1.5f);

            if (togglegamescore == true)
            {
                Debug.Log("Score is increased");
                scorer.GetComponent<score>().GameScore += 100;
                scorer.GetComponent<score>().count++;
                togglegamescore = false;
            }
        }



       

    }
   

    
}
