/*
 * Holds an enemy's hit points. Each "Bullet" collision while the player lives removes 8, spawns
 * the bullet prefab at point and resizes the health bar. At 10 or below the enemy is flagged,
 * plays "Death" and is destroyed a second later, and 100 score plus one kill are added once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level5enemyHealth : MonoBehaviour
{
    public const int maxHealth = 100;
    public int currentHealth = maxHealth;

    public RectTransform healthBar;

    public bool destroyOnDeath;
    public GameObject bullet;
    public GameObject point;

    public GameObject explosssion;
    private void OnCollisionEnter(Collision col)
    {
        if (Health.PlayerDead == false)
        {
            if (col.gameObject.tag == "Bullet")
            {
                Object.Destroy(col.gameObject);

                // From 100, eleven hits leave 12 and the twelfth leaves 4, so twelve bullets bring
                // it under the 10 mark.
                TakeDama(8);
            }
        }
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
            // Repeats every frame while flagged until removal, spawning the prefab each time;
            // togglegamescore limits the score to one award.
            Object.Destroy(gameObject, 1);
            Instantiate(bullet, point.transform.position, transform.rotation);
            if (togglegamescore == true)
            {
                Debug.Log("Score is increased");
                scorer.GetComponent<score>().GameScore += 100;
                scorer.GetComponent<score>().count += 1;
                togglegamescore = false;
            }
        }


    }

    public void TakeDama(int amount)
    {
        currentHealth -= amount;
        if (currentHealth <= 10)
        {
            Debug.Log("dasadasdas");
            destroyOnDeath = true;
            gameObject.GetComponent<Animation>().Play("Death");
        }
        Instantiate(bullet, point.transform.position, transform.rotation);
        Debug.Log("Dead!");
        // Bar width equals health, e.g. 92 after the first hit.
        healthBar.sizeDelta = new Vector2(currentHealth, healthBar.sizeDelta.y);
    }

    public GameObject scorer;
    public bool togglegamescore;
    void Start()
    {
        scorer = GameObject.Find("Score");
        togglegamescore = true;
    }
}
