/*
 * Tracks one health value, lowers it through TakeDamage, and shows it as the width of a UI bar.
 * Start resets health to 120 and clears PlayerDead. When health reaches zero, TakeDamage switches
 * the animator to the dead state, and Update then counts tomer down from 3 seconds before setting
 * end2.isOver.
 */
using UnityEngine;
using UnityEngine.UI;

public class Health : MonoBehaviour
{
    // bar that shows the health left
	public RectTransform healthBar;
	public int maxHealth = 100;
	public static Animator anim;
	// currentHealth, defaulted to max health
	public static int currentHealth = 120;

    public float tomer;
    public bool destroyOnDeath;
	public  GameObject bullet;
	public GameObject point;
	private int once;
	public static bool PlayerDead;
	 void Start()
    {
		// reset health to max at start
        maxHealth = 120;
        anim = gameObject.GetComponent<Animator>();
        once = 0;
        currentHealth = maxHealth;
        tomer = 3;
        PlayerDead = false;
    }

    void Update()
    {
    	if(tomer<=0)
    	{
    		Debug.Log("Dead!");
    	   	end2.isOver = true;
    	}

    	
    	if (currentHealth <= 0)
    	{
    		tomer -= Time.deltaTime;
    		currentHealth = 0;
        }
    }

	public void TakeDamage(int amount)
    
	{
		// dimiinish characters health

		currentHealth -= amount;
		
		if (currentHealth <= 0)
			{
			currentHealth = 0;
			PlayerDead = true;
			anim.SetBool("IsWalking", false);
	        anim.SetBool("Isdead", true);
	        anim.SetBool("Isidle", false);
            anim.SetBool("IsWalkBack",false);
            if(destroyOnDeath)
				{
				  // Destroy takes effect after this frame, so the bullet spawn and the bar update
				  // below still run.
				  Destroy (gameObject);
				}
            
            // once goes 0, 1, 2 and then stops at 3, so repeated lethal hits spawn at most three
            // bullets.
            if (once >= 0  && once <= 2)
			{
				once++;
				Instantiate(bullet, point.transform.position,
                    transform.rotation);
                
		    }
			}
		// convert health value to ui size
		healthBar.sizeDelta = new Vector2(currentHealth, healthBar.sizeDelta.y);
    }
}
