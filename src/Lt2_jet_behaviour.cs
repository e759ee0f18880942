/*
 * Moves one enemy along a loop of three waypoints until the player comes within 70 units, then
 * holds still facing the player, and switches to its death state once firstshoot reaches 1. Each
 * Update first refreshes the four distances, then picks the next waypoint, then runs at most one
 * state block. That block sets isfiring and the four Animator bools so that exactly one bool is
 * true. A death credits the scorer once, and the object lives 1.5 seconds more.
 */
using UnityEngine;

public class Lt2_jet_behaviour : MonoBehaviour {
	
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;
	/// <summary>
	/// Each instance has its own animator, isfiring and distance4, which its Lt2_jet_Shoot
	/// reads.
	/// </summary>
	public Animator anim;
	 public float distance4;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float firstshoot;
	
	public bool isfiring;
	public float speed;
	public float runspeed;
	public int movepoint;
	public bool togglegamescore;
	public GameObject scorer;
	// Use this for initialization
	void Start ()
	{
		// Found by name here. Update looks the player up again by the "Player" tag whenever this
		// reference compares equal to null, and under Unity's null comparison that includes a
		// destroyed object.
		player=GameObject.Find("Legs_Lt");
		firstshoot=0f;
		anim=gameObject.GetComponent<Animator>();
		movepoint =1;
		speed = 3f;
		togglegamescore=true;
		isfiring=false;
		runspeed = 8f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(player==null) {
			player=GameObject.FindGameObjectWithTag("Player");
			
		}
		 distance1= Vector3.Distance(transform.position,point1.transform.position);
		 distance2= Vector3.Distance(transform.position,point2.transform.position);
		 distance3= Vector3.Distance(transform.position,point3.transform.position);
		 distance4= Vector3.Distance(transform.position,player.transform.position);
	
		
		// Within 6 units of a waypoint, the target becomes the next one: 1→2→3→1. The three checks
		// run in order and ignore the current target, so if two waypoints are near at once, the
		// last match wins.
		if(distance1 <6)
		{
			movepoint =2;
		}	
		
		if(distance2 <6)
		{
			movepoint = 3;
		}
		
		if (distance3 <6)
		{
			movepoint = 1;
		}
		
		if(firstshoot==0 && distance4 >70)
		{		
			isfiring =false; 
			if (movepoint == 1)
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsWalkBack",false);
				// MoveTowards caps each step at speed*deltaTime. With speed 3 and a 0.02 s frame,
				// the unit moves 0.06 units and never passes the waypoint.
				transform.position = Vector3.MoveTowards(transform.position,point1.transform.position,speed* Time.deltaTime);
				transform.LookAt(point1.transform.position);
			}
			
			if (movepoint == 2)
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsWalkBack",false);
				transform.position = Vector3.MoveTowards(transform.position,point2.transform.position,speed* Time.deltaTime);
				transform.LookAt(point2.transform.position);
			}
			
			if (movepoint == 3)
			{
				anim.SetBool("IsWalking",true);
				anim.SetBool("Isdead",false);
				anim.SetBool("Isidle",false);
				anim.SetBool("IsWalkBack",false);
				transform.position = Vector3.MoveTowards(transform.position,point3.transform.position,speed* Time.deltaTime);
				transform.LookAt(point3.transform.position);
			}
		}
		
		
		if(firstshoot==0 && distance4 <=70)
		{
			isfiring=true;
			transform.LookAt(player.transform.position);
			anim.SetBool("IsWalking",false);
			anim.SetBool("Isdead",false);
			anim.SetBool("Isidle",true);
			anim.SetBool("IsWalkBack",false);
		}
		
		// Update keeps running every frame until the delayed Destroy takes effect, so
		// togglegamescore limits the score credit to a single frame. A firstshoot strictly between
		// 0 and 1 matches none of the three blocks.
		if (firstshoot>= 1)
		{
			isfiring=false;
			anim.SetBool("IsWalking",false);
			anim.SetBool("Isdead",true);
			anim.SetBool("Isidle",false);
			anim.SetBool("IsWalkBack",false);
				Destroy(gameObject,1.5f);
			if (togglegamescore)
			{
				Debug.Log("Score is increased");
				scorer.GetComponent<score>().GameScore += 100;
				scorer.GetComponent<score>().count++;
				togglegamescore = false;
			}
		}
	}

}
