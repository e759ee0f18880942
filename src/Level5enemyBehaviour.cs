/*
 * Steers an enemy from its per-frame distances to three waypoints and the player. Beyond 30 units
 * it patrols the points; from 30 down to 5 it walks at the player. Inside 5 it plays "Attack_1"
 * and damages the player's Health by 1 whenever a 1-second countdown runs out. Movement needs
 * currentHealth above 0 on the Level3EnemyHealth of the same object; at 0 or below it plays
 * "Death_1" instead. Patrol, chase and the walk to point3 after Health.PlayerDead turns true all
 * play "Charge_Hit".
 */
using UnityEngine;

public class Level5enemyBehaviour : MonoBehaviour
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
    /// Static: all instances of this class share this one flag.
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


            // Within 2 units of the point being sought, the target becomes the next one in the
            // cycle 1, 2, 3, 1; a later check overrides an earlier one in the same frame.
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

            if (firstshoot == 0 && distance4 >= 30 && gameObject.GetComponent<Level3EnemyHealth>().currentHealth > 0)
            {

                // Patrol runs only at 30 units or more with health above 0; Start sets firstshoot
                // to 0 and nothing in this class changes it.
                attacking = false;


                if (movepoint == 1)
                {
                    GetComponent<Animation>().Play("Charge_Hit");

                    // MoveTowards stops on the point rather than passing it; at speed 2 and 60
                    // frames a second each step is about 0.033 units.
                    transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point1.transform.position);

                }
                if (movepoint == 2)
                {
                    GetComponent<Animation>().Play("Charge_Hit");
                    transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point2.transform.position);

                }
                if (movepoint == 3)
                {
                    GetComponent<Animation>().Play("Charge_Hit");
                    transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point3.transform.position);


                }

            }
            //Running after the player
            //And always looking at the player

            else if (firstshoot >= 0 && distance4 < 30 && distance4 >= 5 && gameObject.GetComponent<Level3EnemyHealth>().currentHealth > 0)
            {
                GetComponent<Animation>().Play("Charge_Hit");
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
                transform.LookAt(player.transform.position);

            }

            else if (firstshoot >= 0 && distance4 < 5 && gameObject.GetComponent<Level3EnemyHealth>().currentHealth > 0)
            {
                GetComponent<Animation>().Play("Attack_1");
                attacking = true;
                // Only this branch lowers the countdown, so a partial second survives the player
                // stepping out past 5 units.
                timerss -= Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
                transform.LookAt(player.transform.position);

                // 1 damage each time timerss runs out, so once a second while in range.
                if (timerss <= 0)
                {
                    player.GetComponent<Health>().TakeDamage(1);
                }
            }

            if (gameObject.GetComponent<Level3EnemyHealth>().currentHealth <= 0)
            {
                GetComponent<Animation>().Play("Death_1");
            }
            // This reset follows the damage check, so a run-out countdown still lands its 1 damage
            // before being set back to 1 second.
            if (timerss <= 0)
            {
                attacking = false;
                timerss = 1f;
            }
        }
        else if (Health.PlayerDead == true)
        {
            // movepoint only takes 1 to 3 in this class, so the enemy walks to point3 and halts
            // there; the waypoint cycle no longer runs.
            if (movepoint == 3 || movepoint == 1 || movepoint == 0 || movepoint == 2)
            {
                GetComponent<Animation>().Play("Charge_Hit");
                transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                transform.LookAt(point3.transform.position);

            }
        }
    }
}
