/*
 * Keeps a Level One enemy's health from collisions while the player lives: "Bullet" costs 1,
 * "PlayerBullet" 4 and "Rocket" 50. Each hit spawns the bullet prefab at point and resizes the
 * health bar. Once health is 10 or below, Update flags the enemy and destroys it one second later.
 * For objects tagged "Enemy" it also adds 100 score and one kill, a single time.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelOneEnemy : MonoBehaviour
{
    public const int maxHealth = 100;
    public int currentHealth = maxHealth;

    public RectTransform healthBar;
    /// <summary>
    /// Static, so every instance shares one slot holding the Animator of whichever ran Start last.
    /// </summary>
    public static Animator anim;

    public bool destroyOnDeath;
    public GameObject bullet;
    public GameObject point;

    public GameObject explosssion;
    public GameObject[] PlayerTeam;

    private void OnCollisionEnter(Collision col)
    {
        if (Health.PlayerDead == false)
        {
            if (col.gameObject.tag == "Bullet")
            {
                Object.Destroy(col.gameObject);

                TakeDama(1);
            }
        }
        if (Health.PlayerDead == false)
        {
            if (col.gameObject.tag == "Rocket")
            {
                Object.Destroy(col.gameObject);

                TakeDama(50);
            }
        }
        if (Health.PlayerDead == false)
        {
            if (col.gameObject.tag == "PlayerBullet")
            {
                Object.Destroy(col.gameObject);

                TakeDama(4);
            }
        }
    }

    public void TakeDama(int amount)
    {
        currentHealth -= amount;
        // TakeDama flags only at 2 or below, but Update flags at 10 or below on the next frame. So
        // one Rocket plus ten PlayerBullet hits (100 - 50 - 40 = 10) is enough.
        if (currentHealth <= 2)
        {
            Debug.Log("dasadasdas");
            destroyOnDeath = true;
        }
        Instantiate(bullet, point.transform.position, transform.rotation);
        Debug.Log("Dead!");
        healthBar.sizeDelta = new Vector2(currentHealth, healthBar.sizeDelta.y);
    }

    public GameObject scorer;
    public bool togglegamescore;
    void Start()
    {
        scorer = GameObject.Find("Score");
        togglegamescore = true;
        anim = gameObject.GetComponent<Animator>();
        destroyOnDeath = false;
    }
    void Update()
    {
        if (currentHealth <= 10)
        {
            Debug.Log("dasadasdas");
            destroyOnDeath = true;
        }
        if (destroyOnDeath == true)
        {
            Object.Destroy(gameObject, 1);
            Instantiate(bullet, point.transform.position, transform.rotation);
            // The tag test means objects with another tag are still destroyed but add no score.
            if (togglegamescore == true && gameObject.tag == "Enemy")
            {
                Debug.Log("Score is increased");
                scorer.GetComponent<score>().GameScore += 100;
                scorer.GetComponent<score>().count += 1;
                togglegamescore = false;
            }
        }


    }
}
