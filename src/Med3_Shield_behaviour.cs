/*
 * Patrols one enemy through three waypoints and stops to face the player once the player is 70
 * units away or closer. When firstshoot reaches 1, the enemy plays its death state and is removed
 * after 1.5 seconds. Update always recomputes the distances before choosing a waypoint or a state,
 * so each state block works with this frame's values. Every block writes all four Animator bools,
 * leaving a single one true.
 */
using UnityEngine;

public class Med3_Shield_behaviour : MonoBehaviour {
	
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance3;
	/// <summary>
	/// isfiring and distance4 are read by this unit's Med3_Shield_Shoot; each instance keeps
	/// its own.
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
		// Looked up by this exact object name. If the lookup fails or the object is later
		// destroyed, Update falls back to the object tagged "Player".
		player=GameObject.Find("Legs_LtMed (1)");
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
	
		
		// Coming within 6 units of point1, point2 or point3 sends the unit on to point2, point3 or
		// point1. When two waypoints are both close, point3's check runs last and decides.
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
				// The step is speed*deltaTime at most. With speed 3 and a 0.016 s frame, that is
				// about 0.05 units, and MoveTowards stops exactly on the waypoint.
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
		
		
		// At 70 units or less the unit stops moving, turns toward the player every frame and shows
		// idle. isfiring turns on here and turns off again once the player is beyond 70.
		if(firstshoot==0 && distance4 <=70)
		{
			isfiring=true;
			transform.LookAt(player.transform.position);
			anim.SetBool("IsWalking",false);
			anim.SetBool("Isdead",false);
			anim.SetBool("Isidle",true);
			anim.SetBool("IsWalkBack",false);
		}
		
		// This block repeats each frame until Destroy completes. togglegamescore makes the +100
		// and the count increment happen only the first time. A firstshoot between 0 and 1 reaches
		// no block at all.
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
