/*
 * Walks one enemy around three waypoints, and when the player is 70 units away or closer, halts
 * and faces them instead. When firstshoot reaches 1, it switches to its dying state and is
 * destroyed 1.5 seconds later. Update's order matters: distances are refreshed first, then
 * movepoint, then a single state block sets isfiring and all four Animator bools so that exactly
 * one is true. The score object is credited only on the first dying frame.
 */
using UnityEngine;

public class Med_shield_Behaviour : MonoBehaviour {
	
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;
	/// <summary>
	/// Each instance's own; its shooter reads them.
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
		// Found by this name at start. Update re-finds by the "Player" tag if the reference ever
		// compares equal to null, which includes a destroyed object.
		player=GameObject.Find("Legs_LtMed");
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
	
		
		// A waypoint within 6 units moves the target one step around the loop 1→2→3→1. The three
		// tests are not exclusive, so when two waypoints are near, the last true test sets
		// movepoint.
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
				// MoveTowards limits each frame's movement to speed*deltaTime. At speed 3 and 0.02
				// s that is 0.06 units, and the unit lands exactly on the waypoint instead of
				// passing it.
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
		
		
		// Inside 70 units, movement stops and the unit faces the player every frame while idle.
		// isfiring is set here and cleared by the patrol block when the player moves beyond 70.
		if(firstshoot==0 && distance4 <=70)
		{
			isfiring=true;
			transform.LookAt(player.transform.position);
			anim.SetBool("IsWalking",false);
			anim.SetBool("Isdead",false);
			anim.SetBool("Isidle",true);
			anim.SetBool("IsWalkBack",false);
		}
		
		// Keeps running every frame until the delayed Destroy removes the object. togglegamescore
		// ensures the +100 and the count increment happen once. A firstshoot between 0 and 1 runs
		// no block.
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
