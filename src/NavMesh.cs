/*
 * Drives one enemy robot's NavMeshAgent through a level. Start sets its wave speed and sends it to
 * a first waypoint, chosen at random but never the same index as the one saved in PlayerPrefs by
 * the previous robot. Update scales the health bar and runs death handling once, updating score
 * and kill counters in PlayerPrefs. It also restores speed after a shock and steers the robot to a
 * block slot around a GoodRobo it touched. OnTriggerEnter reacts to tagged colliders, and
 * OnTriggerExit with FreeBlockSlot releases the slot through its Robo_blocked.available flag,
 * which other robots read and write too.
 */
using UnityEngine;
using System;

public class NavMesh : MonoBehaviour
{
	/// <summary>
	/// Left indexes World2_Frst slots 0-2 for robots starting at x &lt;= 0, Right slots 3-5 for
	/// robots at x &gt; 0.
	/// </summary>
	int Left;
	int Right;
	/// <summary>
	/// Index 0-3 into whichever first-waypoint array the loaded scene uses.
	/// </summary>
	int FrstPosition;
	public int PosNum;
	public Transform Main_Player_ScndWorld;
	public Transform GoodRobo;
	/// <summary>
	/// The health values are set in Start, and any of FuppyHealth or MiniMopHealth reaching zero or
	/// below starts death handling in Update; Died mirrors the PlayerPrefs kill count.
	/// </summary>
	public int FuppyHealth , MiniMopHealth, DrowinHealth ,Died,Speed;
	public bool Minimop,Fuffy,GoodHit, Once;
	/// <summary>
	/// Seconds accumulated while the agent sits at shocked speed 2; reset to 0 once past 3.
	/// </summary>
	float Timers;
	int Score ;
	/// <summary>
	/// Copy of the PlayerPrefs count of kills made from more than 50 units away.
	/// </summary>
	int distanceShot ;
	NavMeshHit navhit;
	public float ShootingDist;

	/// <summary>
	/// Slots 0-2 are left-side and 3-5 right-side first waypoints in 2nd_World.
	/// </summary>
	public Transform[] World2_Frst = new Transform[6];
	public Transform[] World1 = new Transform[4];
	public Transform[] World1Scnd = new Transform[4];
	public Transform[] World3_FrstPos = new Transform[4];
	public Transform[] World4_FrstPos = new Transform[4];
	/// <summary>
	/// Set once the robot reaches block0 or block4; from then on it heads for child 3 of the
	/// GoodRobo.
	/// </summary>
	bool change_dest;
	public GameObject guns;
	/// <summary>
	/// Pending slot request raised by OnTriggerEnter; Update keeps retrying each frame until it
	/// finds a free child and clears it.
	/// </summary>
	bool allocate_block;


	/// <summary>
	/// True while the robot is tied to a GoodRobo; if temp_good_robo goes null while this is set,
	/// Update sends the robot back to a scene waypoint.
	/// </summary>
	public bool block_allocated;
	public GameObject temp_good_robo ;
	public GameObject temp_block_pos;
	
	public GameObject RObo_Health_Bar;
	/// <summary>
	/// Used directly as the x scale of the health bar; the bar turns red at 0.35 or less for Fuppy
	/// and 0.5 or less for Minimop.
	/// </summary>
	public float Heath;
	
	public GameObject minimap_particle;
	public GameObject Fuppy_particle;
		
	void Start ()
	{
		allocate_block = false;
		guns = GameObject.Find("Main_gun_holder");
		FuppyHealth = 120;
		MiniMopHealth = 80;
		DrowinHealth = 200;
		Once = false;
		
		
		// Levels 1-10 start at speed 6 and level 11 onwards at 5; Speed keeps it so a shock can
		// restore it later, and it is also stored as SpeedChange.
		if(PlayerPrefs.GetInt("LevelNum")<11)
		{
			Speed = 6;
		}
		if(PlayerPrefs.GetInt("LevelNum")>=11)
		{
			Speed = 5;
		}
		
		GetComponent <NavMeshAgent>().speed = Speed;
		PlayerPrefs.SetInt("SpeedChange" , Speed);

		if(Application.loadedLevelName == "Level_3")
		{
			// Random.Range with ints excludes the maximum, so this rolls 0-3; a repeat of the
			// saved index moves 0-2 up by one and 3 down to 2, keeping it in range. Example: saved
			// 3, roll 3, result 2.
			FrstPosition = UnityEngine.Random.Range(0,4);
			
			if( PlayerPrefs.GetInt("FrstPos") == FrstPosition )
			{
				if( FrstPosition == 0 || FrstPosition == 1 || FrstPosition == 2)
				{
					FrstPosition = FrstPosition + 1;
				}
				else
				{
					FrstPosition = FrstPosition - 1;
				}
				
			}
			GetComponent <NavMeshAgent>().destination = World1[FrstPosition].position;
			PlayerPrefs.SetInt("FrstPos" , FrstPosition);
		}
		
		if(Application.loadedLevelName == "2nd_World")
		{
			// Left rolls 0-2 and Right 3-5; a repeat moves 0/1 and 3/4 up by one, and 2 and 5 down
			// by one, so each stays in its half.
			Left = UnityEngine.Random.Range(0,3);
			Right = UnityEngine.Random.Range(3,6);
			
			if( PlayerPrefs.GetInt("LeftPos") == Left )
			{
				if( Left == 0 || Left == 1)
				{
					Left = Left + 1;
				}
				else
				{
					Left = Left -1;
				}
				
			}
			
			if( PlayerPrefs.GetInt("RightPos") == Right )
			{
				if( Right == 3 || Right == 4)
				{
					Right = Right + 1;
				}
				else
				{
					Right = Right -1;
				}
				
			}
			
			// The side comes from the sign of x; only that side's index is saved, and the agent
			// speed is fixed at 6 here while the Speed field keeps the level value for shock
			// recovery.
			if(transform.position.x<=0)
			{
				GetComponent <NavMeshAgent>().destination = World2_Frst[Left].position;
				GetComponent <NavMeshAgent>().speed = 6;
				PlayerPrefs.SetInt("LeftPos" , Left);
			}
			if(transform.position.x>0)
			{
				GetComponent <NavMeshAgent>().destination = World2_Frst[Right].position;
				GetComponent <NavMeshAgent>().speed = 6;
				PlayerPrefs.SetInt("RightPos" , Right);
			}
		}
		
		if(Application.loadedLevelName == "3rd_World")
		{
			// Same repeat-avoidance as Level_3, sharing the single FrstPos key across scenes.
			FrstPosition = UnityEngine.Random.Range(0,4);
			
			if( PlayerPrefs.GetInt("FrstPos") == FrstPosition )
			{
				if( FrstPosition == 0 || FrstPosition == 1 || FrstPosition == 2)
				{
					FrstPosition = FrstPosition + 1;
				}
				else
				{
					FrstPosition = FrstPosition - 1;
				}
				
			}
			GetComponent <NavMeshAgent>().destination = World3_FrstPos[FrstPosition].position;
			PlayerPrefs.SetInt("FrstPos" , FrstPosition);
		}
		
		// The 4th and 5th worlds share the World4_FrstPos waypoints.
		if(Application.loadedLevelName == "4th_World" || Application.loadedLevelName == "5th_World" )
		{
			FrstPosition = UnityEngine.Random.Range(0,4);
			
			if( PlayerPrefs.GetInt("FrstPos") == FrstPosition )
			{
				if( FrstPosition == 0 || FrstPosition == 1 || FrstPosition == 2)
				{
					FrstPosition = FrstPosition + 1;
				}
				else
				{
					FrstPosition = FrstPosition - 1;
				}
				
			}
			GetComponent <NavMeshAgent>().destination = World4_FrstPos[FrstPosition].position;
			PlayerPrefs.SetInt("FrstPos" , FrstPosition);
		}
	}

	void Update ()
	{
		
		// Heath 1 gives a full-width bar, 0.5 half width.
		RObo_Health_Bar.transform.localScale = new Vector3(Heath,1,1);
		
		if(Heath<=0.35f && gameObject.tag == "Fuppy")
		{
			RObo_Health_Bar.transform.GetChild(0).gameObject.renderer.material.color = Color.red;
		}
		
		
		if(Heath<=0.5f && gameObject.tag == "Minimop")
		{
			RObo_Health_Bar.transform.GetChild(0).gameObject.renderer.material.color = Color.red;
		}
		
		if(gameObject.tag == "Fuppy" && FuppyHealth<=0)
		{
			Fuppy_particle.SetActive(true);
		}
		
		if(gameObject.tag == "Minimop" && MiniMopHealth<=0)
		{
			minimap_particle.SetActive(true);
		}
		// Health stays at or below zero every later frame, so Once limits this block to a single
		// run.
		if(FuppyHealth<=0 || MiniMopHealth<=0 )
		{
			if(Once==false)
			{
					
				gameObject.GetComponent<Destroy>().enabled = true;
				gameObject.GetComponent<BoxCollider>().enabled = false;
				RObo_Health_Bar.gameObject.SetActive(false);
					
				// Distance to the gun holder found in Start: under 50 adds 200 to FinalScore, over
				// 50 adds 300 and counts a distance kill.
				ShootingDist  = Vector3.Distance(gameObject.transform.position ,guns.transform.position);
				
				Died = PlayerPrefs.GetInt("Died");
				Died=Died+1;
				PlayerPrefs.SetInt("Died" , Died);
				// On level 5, L4_Kills is raised to Died whenever Died reaches or passes it, so it
				// only grows.
				if(PlayerPrefs.GetInt("LevelNum") ==5)
				{
					if(Died>=PlayerPrefs.GetInt("L4_Kills"))
					{
						PlayerPrefs.SetInt("L4_Kills" , Died);
					}
				}
				
			
				if(ShootingDist<50)
				{
					Score=PlayerPrefs.GetInt("FinalScore");
					Score = Score+200;
					PlayerPrefs.SetInt("FinalScore" , Score);
				}
				if(ShootingDist>50)
				{
					Score=PlayerPrefs.GetInt("FinalScore");
					Score = Score+300;
					PlayerPrefs.SetInt("FinalScore" , Score);
				
					distanceShot = PlayerPrefs.GetInt("distanceShot");
					distanceShot = distanceShot+1;
					PlayerPrefs.SetInt("distanceShot" , distanceShot);
				}
				// A Fuffy killed on level 5 counts once toward WeaponUnlock1.
				if(PlayerPrefs.GetInt("LevelNum") ==5  && FuppyHealth<=0)
				{
					PlayerPrefs.SetInt("WeaponUnlock1" ,PlayerPrefs.GetInt("WeaponUnlock1")+1);
				}
				Once=true;	
			}
		}

		// Speed 2 is the shocked state set by ElectricHit; after 3 seconds of accumulated time this
		// robot's own wave speed comes back.
		if(GetComponent<NavMeshAgent>().speed == 2)
		{
			Timers = Timers+Time.deltaTime;
			if (Timers > 3)
			{
				Timers = 0;
				GetComponent<NavMeshAgent>().speed = Speed;
			}
		}
		
		///////////////////// navigation according to blocking only ////////////////////
		
		if(temp_good_robo ==null && block_allocated )
		{
			if(Application.loadedLevelName == "2nd_World")
			{
				GetComponent <NavMeshAgent>().destination = Main_Player_ScndWorld.position;
			}
			if(Application.loadedLevelName == "3rd_World")
			{
				GetComponent <NavMeshAgent>().destination = World3_FrstPos[UnityEngine.Random.Range(0,4)].position;
			}
			if(Application.loadedLevelName == "4th_World")
			{
				GetComponent <NavMeshAgent>().destination = World4_FrstPos[UnityEngine.Random.Range(0,4)].position;
			}
			
			if(Application.loadedLevelName == "5th_World")
			{
				GetComponent <NavMeshAgent>().destination = World4_FrstPos[UnityEngine.Random.Range(0,4)].position;
			}
			
			
			temp_block_pos = null;
			block_allocated = false;
		}
		
		// After reaching block0 or block4, the robot keeps driving to its new slot while facing
		// the GoodRobo's parent.
		if( change_dest && block_allocated && temp_good_robo != null && temp_block_pos != null)
		{
			GetComponent <NavMeshAgent>().destination = temp_block_pos.transform.position;   //////////////// block 3
			transform.LookAt(temp_good_robo.transform.parent);
		}
		
		if(temp_block_pos != null && temp_good_robo != null )
		{
			 // When child 0 frees up, the robot moves into it; the old slot is released before
			 // reassignment, otherwise it would stay marked taken.
			 if ( temp_good_robo.transform.GetChild(0).GetComponent < Robo_blocked > ().available == true ) 
			{
				temp_block_pos.GetComponent < Robo_blocked > ().available = true;
				temp_block_pos = temp_good_robo.transform.GetChild(0).gameObject;
				temp_block_pos.GetComponent < Robo_blocked > ().available = false;
			}			
		}
		
		if(allocate_block && temp_good_robo != null && temp_good_robo != null)
		{
			// Takes the first free slot among children 0-2; if none is free the request stays
			// pending for the next frame.
			for(int loop=0; loop < 3 ;loop++)
			{
				 if ( temp_good_robo.transform.GetChild(loop).GetComponent < Robo_blocked > ().available == true ) 
				{
					allocate_block = false;
					if(loop == 0)
					{
						// Claiming child 0 sends a robot on the right of the GoodRobo to child 0
						// and one on the left to child 4, while child 0 is marked taken either
						// way; FreeBlockSlot depends on this mapping.
						if(transform.position.x > temp_good_robo.transform.position.x)
						{
							temp_good_robo.transform.GetChild(0).GetComponent < Robo_blocked > ().available = false;
							temp_block_pos = temp_good_robo.transform.GetChild(0).gameObject;
						}
						else
						{
							temp_good_robo.transform.GetChild(0).GetComponent < Robo_blocked > ().available = false;
							temp_block_pos = temp_good_robo.transform.GetChild(4).gameObject;  // block 5
						}
					}
					else
					{
						temp_good_robo.transform.GetChild(loop).GetComponent < Robo_blocked > ().available = false;
						temp_block_pos = temp_good_robo.transform.GetChild(loop).gameObject;
					}
					break;
				}
			}
		}
		
		if(temp_block_pos != null  && !change_dest)
		{
			GetComponent <NavMeshAgent>().destination = temp_block_pos.transform.position;
			transform.LookAt(temp_good_robo.transform.parent);
			
			// Within 1 unit of block0 or block4, the target switches to child 3 and change_dest
			// hands steering to the earlier branch.
			if(GetComponent<NavMeshAgent>().remainingDistance<1)
			{
				if(temp_block_pos.transform.name == "block0" || temp_block_pos.transform.name == "block4")
				{
					change_dest = true;
					temp_block_pos = temp_good_robo.transform.GetChild(3).gameObject;
				}
			}
		}
		
		// GetComponent<NavMesh>() on this object returns this component, so this reads its own
		// GoodHit.
		if(GetComponent<NavMesh>().GoodHit == true)
		{
			transform.LookAt(GoodRobo);
		}
		
	}

	void OnTriggerEnter(Collider Other)
	{
		// Each tag is tested independently, and any matching branch runs.
		if(Other.gameObject.tag=="LeftSide")
		{
			GetComponent <NavMeshAgent>().destination = Main_Player_ScndWorld.position;
		}
	
		if(Other.gameObject.tag=="1st_World")
		{
			GetComponent <NavMeshAgent>().destination = World1Scnd[UnityEngine.Random.Range(0,4)].position;
		}
	
		if(Other.gameObject.tag=="Wall")
		{
			// Hitting a wall removes the robot as on death but scores nothing; the shared Slider
			// gains 0.144 for a Minimop and 0.216 for a Fuffy, chosen by the bool fields rather
			// than the tag.
			gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<Destroy>().enabled = true;
			RObo_Health_Bar.gameObject.SetActive(false);
			
			if(Minimop == true)
			{
				GameObject.Find("Slider").GetComponent<UISlider>().value = GameObject.Find("Slider").GetComponent<UISlider>().value + 0.144f;
			}
			if(Fuffy == true)
			{
				GameObject.Find("Slider").GetComponent<UISlider>().value = GameObject.Find("Slider").GetComponent<UISlider>().value + 0.216f;
			}
		}
		
		if(Other.gameObject.tag=="SecondWave")
		{
			// SecondWave speeds: levels below 6 get 9, levels 6-10 get 7, level 11 and above get
			// 5; entering while shocked replaces speed 2 and ends the shock.
			if(PlayerPrefs.GetInt("LevelNum")<6)
			{
				Speed = 9;
			}
			if(PlayerPrefs.GetInt("LevelNum")>=6 && PlayerPrefs.GetInt("LevelNum")<11)
			{
				Speed = 7;
			}
			if(PlayerPrefs.GetInt("LevelNum")>=11)
			{
				Speed = 5;
			}
			GetComponent <NavMeshAgent>().speed = Speed;
			PlayerPrefs.SetInt("SpeedChange" , Speed);
		}
		
		if(Other.gameObject.tag=="ThirdWave")
		{
			// ThirdWave speeds: 12, 10 and 7 over the same level bands.
			if(PlayerPrefs.GetInt("LevelNum")<6)
			{
				Speed = 12;
			}
			if(PlayerPrefs.GetInt("LevelNum")>=6 && PlayerPrefs.GetInt("LevelNum")<11)
			{
				Speed = 10;
			}
			if(PlayerPrefs.GetInt("LevelNum")>=11)
			{
				Speed = 7;
			}
			
			GetComponent <NavMeshAgent>().speed = Speed;
			PlayerPrefs.SetInt("SpeedChange" , Speed);
		}	
		
		//////////////////////////end of speed change///////////////////////////////////
		
		if(Other.gameObject.tag=="ElectricHit")   
		{
			// A second hit while already at 2 does not reset Timers, so it does not lengthen the
			// shock.
			GetComponent <NavMeshAgent>().speed=2;
		}
		
		if(Other.gameObject.tag == "GoodRobo_Attack")
		{
			// Each entry of the attack collider takes 20 from that GoodRobo's DocX_Health.
			Other.GetComponent<GoodRobo_Navigation>() . DocX_Health -= 20;
		}
		
		///////// new Blocking (for the rare case when two good robos come to same point) /////////
		
		 if(Other.gameObject.tag=="GoodRobo"  && temp_block_pos == null)
		 {
			temp_good_robo = Other.gameObject;
			allocate_block = true;
			block_allocated = true;
			if(gameObject.tag == "Minimop")
			{
				gameObject.animation.Play("Mini_Attack");
			}
			
			if(gameObject.tag == "Fuppy")
			{
				gameObject.animation.Play("Fuffy_Attack");
			}
		 }
		
		
	}

	void OnTriggerExit(Collider Other)
	{
		if(Other.gameObject.tag=="GoodRobo")
		{
			// The held slot is freed as on death, since Update drops it once the robot is gone.
			FreeBlockSlot();
			temp_good_robo = null;
			allocate_block = false;
		}
	}

	/// <summary>
	/// Marks the block slot this robot holds, if any, as available again.
	/// </summary>
	public void FreeBlockSlot()
	{
		// block4 and block3 both go back to child 0, because both were reached through a claim
		// that marked child 0 taken; any other slot frees itself.
		if(temp_block_pos != null)
		{
			if(temp_block_pos.transform.name == "block4"||temp_block_pos.transform.name == "block3")
			{
				temp_block_pos.transform.parent.GetChild(0).gameObject.GetComponent<Robo_blocked>().available = true;
			}else
			{
				temp_block_pos.GetComponent<Robo_blocked>().available = true;
			}
		}
	}
}
