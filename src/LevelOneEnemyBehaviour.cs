/*
 * Moves a Level One enemy and sets its Animator bools each frame, from its distances to three
 * waypoints and the player. Health comes from the LevelOneEnemy on the same object. At 10 or below
 * the walk bools are cleared, "Isdead" is set and that component's destroyOnDeath is raised, so
 * its Update removes and scores the enemy. After Health.PlayerDead turns true the enemy only walks
 * to point3.
 */
using UnityEngine;

/// <summary>
/// Patrols three points and, inside 30 units, walks at the player while firing once a second.
/// </summary>
public class LevelOneEnemyBehaviour : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    /// <summary>
    /// This enemy's own Animator, set in Start.
    /// </summary>
    public Animator anim;
    public GameObject point3;
    public float distance3;
    public GameObject Muzzle;
    public Rigidbody bullet;
    public float timer;
    public float distance4;
    public GameObject point;
    public GameObject player;
    public float distance1;
    public float distance2;
    public float firstshoot;
    /// <summary>
    /// Static: shared by all instances, so one enemy's value overwrites another's.
    /// </summary>
    public static bool attacking;
    public float speed;
    public float runspeed;
    public int movepoint;
    public float timerss;
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        firstshoot = 0;

        // Starts at 1, so the first shot and hit come one second after the player enters range.
        timerss = 1;
        movepoint = 1;
        // The walking speed, for patrol and chase alike; fire keeps its bullet speed apart.
        speed = 1.5f;
        anim = gameObject.GetComponent<Animator>();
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

           
            // Each waypoint counts as reached within 2 units, then the target moves on, 1 to 2 to
            // 3 to 1.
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

            if (firstshoot == 0 && distance4 >= 30 && gameObject.GetComponent<LevelOneEnemy>().currentHealth > 10)
            {
                
                // Reached only with the player 30 or more units away and health above 10.
                attacking = false;
            
               
                if (movepoint == 1)
                {
                    anim.SetBool("IsWalking", true);
                    anim.SetBool("Isidle", false);
                    anim.SetBool("IsWalkBack", false);
                    // At 1.5 units per second, a 10-unit leg takes about 6.7 seconds.
                    transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point1.transform.position);

                }
                if (movepoint == 2)
                {
                    anim.SetBool("IsWalking", true);
                    anim.SetBool("Isidle", false);
                    anim.SetBool("IsWalkBack", false);
                    transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point2.transform.position);
                    
                }
                if (movepoint == 3)
                {
                    anim.SetBool("IsWalking", true);
                    anim.SetBool("Isidle", false);
                    anim.SetBool("IsWalkBack", false);
                    transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                    transform.LookAt(point3.transform.position);


                }

            } 
            //Running after the player
            //And always looking at the player

            else if (firstshoot >= 0 && distance4 < 30 && gameObject.GetComponent<LevelOneEnemy>().currentHealth > 10)
            {
                // No close-range band: every distance under 30 lands here, right up to contact.
                anim.SetBool("IsWalking", true);
                anim.SetBool("Isidle", false);
                anim.SetBool("IsWalkBack", false);
                attacking = true;
                timerss -= Time.deltaTime;
                // One shot and one point of damage each time timerss runs out, once a second.
                if (timerss <= 0)
                {
                    // The shot leaves before this frame's move and turn, so it follows last
                    // frame's facing.
                    fire();
                }
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
                transform.LookAt(player.transform.position);

                if (timerss <= 0)
                {
                    // Both this and the shot must come before the reset further down, which puts
                    // timerss back to 1.
                    player.GetComponent<Health>().TakeDamage(1);
                }
            }

            if (gameObject.GetComponent<LevelOneEnemy>().currentHealth <= 10)
            {
                anim.SetBool("IsWalking", false);
                anim.SetBool("Isdead", true);
                anim.SetBool("Isidle", false);
                anim.SetBool("IsWalkBack", false);
                // LevelOneEnemy's Update then destroys the object after one second and adds the
                // score.
                gameObject.GetComponent<LevelOneEnemy>().destroyOnDeath = true;
            }
            if (timerss <= 0)
            {
                attacking = false;
                timerss = 1f;
            }
        }
        else if (Health.PlayerDead == true)
        {
            // movepoint stays within 1 to 3 here, so this passes; "Isdead" is cleared and the
            // enemy walks to point3.
            if (movepoint == 3 || movepoint == 1 || movepoint == 0 || movepoint == 2)
            {
                anim.SetBool("IsWalking", true);
                anim.SetBool("Isdead", false);
                anim.SetBool("Isidle", false);
                anim.SetBool("IsWalkBack", false);
                transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
                transform.LookAt(point3.transform.position);

            }
        }
    }

    void fire()
    {
        // The bullet's own speed; the walking speed field stays as it is.
        float speed = 30f;
        Rigidbody rbinstant;
        rbinstant = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;
        // TransformDirection turns local +Z into world space, so facing world +X gives a velocity
        // of (30, 0, 0).
        rbinstant.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
        // The muzzle effect spawns at the same point and rotation as the bullet.
        Instantiate(Muzzle, point.transform.position, transform.rotation);
    }

}
