/*
 * Handles a Level3 enemy's death: a Bullet-tagged collision, ignored once Health.PlayerDead is
 * set, destroys the bullet and calls TakeDama, which sets currentHealth to 0 whatever the amount,
 * plays a death clip, spawns the bullet prefab at point, schedules destruction after one second
 * and adds score once.
 */
using UnityEngine;

public class Level3EnemyHealth : MonoBehaviour {

	public int currentHealth = maxHealth;

	public const int maxHealth = 100;

	public RectTransform healthBar;

	public bool destroyOnDeath;

	public GameObject bullet;

	public GameObject point;

	public GameObject explosssion;

	public bool togglegamescore;

	public GameObject scorer;

	private void OnCollisionEnter (Collision col)
	{
		if (!Health.PlayerDead && col.gameObject.tag == "Bullet")
		{
			Destroy (col.gameObject);
			this.TakeDama (8);
		}
	}

	public void TakeDama (int amount)
	{
		this.currentHealth -= amount;
		// Application.loadedLevel is the build index of the loaded scene; index 6 uses Death_2.
		if (Application.loadedLevel == 6)
		{
			base.GetComponent<Animation> ().Play ("Death_2");
		}
		else
		{
			base.GetComponent<Animation> ().Play ("Death_1");
		}

		this.currentHealth = 0;
		Instantiate (this.bullet, this.point.transform.position, base.transform.rotation);
		this.destroyOnDeath = true;
		if (this.destroyOnDeath)
		{
			Destroy (base.gameObject, 1.0f);
			// Hits during the one-second delay call this again, so the flag keeps the score from
			// repeating.
			if (this.togglegamescore)
			{
				Debug.Log ("Score is increased");
				this.scorer.GetComponent<score> ().GameScore += 100;
				this.scorer.GetComponent<score> ().count += 1;
				this.togglegamescore = false;
			}
		}

		Debug.Log ("Dead!");
		this.healthBar.sizeDelta = new Vector2 (this.currentHealth, this.healthBar.sizeDelta.y);
	}

	private void Start ()
	{
		this.scorer = GameObject.Find ("Score");
		this.togglegamescore = true;
	}
}
