/*
 * Moves one enemy each frame using its distances to three waypoints and to the player. While the
 * player lives, it patrols point1, point2 and point3 in turn. It walks at the player inside 30
 * units and attacks inside 5, where each 1-second countdown that runs out costs the player 1
 * health. Every move needs currentHealth above 10 on the Level5enemyHealth of the same object,
 * which uses the same 10 mark for its own death. After Health.PlayerDead turns true, the enemy
 * only walks to point3.
 */
using UnityEngine;

public class Level5LastEnemyBehav : MonoBehaviour
{   
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public float distance3;
    public float distance4;
    public GameObject player;
    public float distance1;
    public float distance2;
    public float firstshoot;
    /// <summary>
    /// Static, so every instance of this class writes one shared value, and whichever enemy sets it
    /// last in a frame decides it.
    /// </summary>
    public static bool attacking;
    public float speed;
    public float runspeed;
    public int movepoint;
    public float timerss;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        firstshoot = 0;

        // Seconds left before the next hit; it falls only inside the attack branch.
        timerss = 1;
        movepoint = 1;
        speed = 2f;
        attacking = false;
        runspeed = 8f;
    }

    // Update is called once per frame
    void Update()
    {
        distance1 = Vector3.Distance(transform.position, point1.transform.position);
        distance2 = Vector3.Distance(transform.position, point2.transform.position);
        distance3 = Vector3.Distance(transform.position, point3.transform.position);
        distance4 = Vector3.Distance(transform.position, player.transform.position);


        if (Health.PlayerDead == false)
        {


            // Waypoint advance, 1 to 2 to 3 and back to 1, once within 2 units of the current
            // point; the checks run in order, so if two points are both within 2 units the later
            // check wins.
            if (distance1 < 2)
            {

                movepoint = 2;
            }
            if (distance2 < 2)
            {

                movepoint = 3;
            }
            if (distance3 < 2)
            {

                movepoint = 1;
            }



            //Walking towards the points

            if (firstshoot == 0 && distance4 >= 30 && gameObject.GetComponent<Level5enemyHealth>().currentHealth > 10)
            {

                attacking = false;


                if (movepoint == 1)
                {
                    GetComponent<Animation>().Play("Walk");

                    transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point1.transform.position);

                }
                if (movepoint == 2)
                {
                    GetComponent<Animation>().Play("Walk");
                    transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point2.transform.position);

                }
                if (movepoint == 3)
                {
                    GetComponent<Animation>().Play("Walk");
                    transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point3.transform.position);


                }

            }
            //Running after the player
            //And always looking at the player

            else if (firstshoot >= 0 && distance4 < 30 && distance4 >= 5 && gameObject.GetComponent<Level5enemyHealth>().currentHealth > 10)
            {
                GetComponent<Animation>().Play("Walk");
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
                transform.LookAt(player.transform.position);

            }

            else if (firstshoot >= 0 && distance4 < 5 && gameObject.GetComponent<Level5enemyHealth>().currentHealth > 10)
            {
                GetComponent<Animation>().Play("Attack_1");
                attacking = true;
                // Leaving the 5-unit range freezes the countdown at its current value, so coming
                // back resumes a part-spent second instead of a full one.
                timerss -= Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
                transform.LookAt(player.transform.position);

                // 1 damage each time timerss runs out, so once a second while in range.
                if (timerss <= 0)
                {
                    player.GetComponent<Health>().TakeDamage(1);
                }
            }

            // At 10 or below none of the branches above ran, since each needs more than 10, so the
            // enemy stands still and replays Death each frame.
            if (gameObject.GetComponent<Level5enemyHealth>().currentHealth <= 10)
            {
                GetComponent<Animation>().Play("Death");
            }
            // Must come after the hit check: the frame where timerss reaches 0 first deals the
            // damage, then restarts the 1-second countdown here.
            if (timerss <= 0)
            {
                attacking = false;
                timerss = 1f;
            }
        }
        else if (Health.PlayerDead == true)
        {
            // Start sets movepoint to 1 and the advance rule assigns only 1 to 3, so this test
            // passes. The enemy heads for point3 and stays there, because waypoints advance only
            // while the player lives.
            if (movepoint == 3 || movepoint == 1 || movepoint == 0 || movepoint == 2)
            {
                GetComponent<Animation>().Play("Walk");
                transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                transform.LookAt(point3.transform.position);

            }
        }
    }
}
