/*
 * Controls one enemy that walks a three-point loop, halts to face the player at 70 units or less,
 * and dies once firstshoot reaches 1. Each frame the four distances are measured before anything
 * else, then the waypoint is updated, then at most one state block runs. The state blocks set
 * isfiring and the Animator bools together, so exactly one bool is true. The first death frame
 * adds 100 to the scorer's GameScore and increments its count, and the object is removed 1.5
 * seconds later.
 */
using UnityEngine;
public class Med_shield2_bahaviour : MonoBehaviour {
	
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;
	/// <summary>
	/// Each enemy's own, read by its Med_shield2_Shoot.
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

	void Start ()
	{
		// The first lookup is by name. When this reference is null, Update searches by the
		// "Player" tag instead, and Unity also treats a destroyed object as null.
		player=GameObject.Find("Legs_Heavy_lvl3");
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
	
		
		// Each waypoint within 6 units hands the unit to the next: 1 to 2, 2 to 3, 3 to 1. The
		// checks run in sequence, so a later match overrides an earlier one in the same frame.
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
				// The unit moves at most speed*deltaTime toward the chosen waypoint. For example,
				// speed 3 and a 0.025 s frame give 0.075 units, and it never overshoots.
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
		
		
		// While the player is within 70 units, the unit stays put, keeps turning toward the player
		// and switches to idle. isfiring is true only inside this band.
		if(firstshoot==0 && distance4 <=70)
		{
			isfiring=true;
			transform.LookAt(player.transform.position);
			anim.SetBool("IsWalking",false);
			anim.SetBool("Isdead",false);
			anim.SetBool("Isidle",true);
			anim.SetBool("IsWalkBack",false);
		}
		
		// The delayed Destroy lets this block run on following frames. togglegamescore blocks a
		// second score credit. Values of firstshoot between 0 and 1 match none of the three
		// blocks.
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
