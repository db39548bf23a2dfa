using System;
using UnityEngine;

[Serializable]
public class ZombiesAI_squad : MonoBehaviour {
	public float attackDist = 5;		// distance between zombie and player at which zombie will start attacking player
	public Transform player;			//position of player
	public AnimationClip moveAnim;//move animation of zombie
	public AnimationClip attackAnim;//attack animation of zombie
	public AnimationClip idleAnim;		//idle animation of zombie
	public AudioClip zombieFootStep;			//zombie footstep sound
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public AudioClip playerHit1;		//sound of player being hit by zombie
	public AudioClip playerHit2;		//another sound of player being hit by zombie
	private Transform _me;						//zombie transform
	public Transform zombieForDist;		//zombie position used for calculating distance between player and zombie
	public Transform playerForDist;			//player position used for calculating distance between player and zombie
	private float tempspeed;			//temporary variable to store the value of localspeed
	public int zombieActivationDistance = 30;	//if player comes in this distance from zombie then only zombie will move towards player
	public float localSpeed = 5f;		// Speed of zombie
	private bool isZombieHit;			//if true zombie already hit player(for animation)
	private bool isZombieRun;			//if true zumbie played zombie running sound
	[NonSerialized]
	public static bool isZombieHitPlayer;		// if true zombie hits player(for blood texture)
	
	public Transform model;				// reference to stickrun transform
	
	//For BloodTexture
	public bool isDrawBloodTexture;		//this will only draw blood texture when zombie hits player
	public Texture bloodTexture;		//holds blood texture
	private float time;					//holds times to decide how long to draw blood texture	
	private float alpha;				//decreses with time to give fading kind of effect of blood texture
	
	//For PlayerHealth
	private float damage = .5f; 
	
	
	/// <summary>
	/// Needs a scene object named "PlayerMobile", and "model" must carry animation states named
	/// after moveAnim, attackAnim and idleAnim.
	/// </summary>
	public virtual void Start ()
	{
		//get the reference of player and store it in player variable
		player = GameObject.Find("PlayerMobile").transform;
		
		//setting value of speed in variable for future reference
		tempspeed = localSpeed;
		
		//setting active animation to repeat forever
		if(!_me) _me = transform; 
		
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		
		model.animation[idleAnim.name].wrapMode = WrapMode.Once;
		
		// This replaces any texture assigned in the inspector with the "damage" resource.
		bloodTexture = (Texture)Resources.Load("damage",typeof(Texture));
			
	} 
	public virtual void Update ()
	{
		//Calculates distance between zombie and player and if the distance is less than zombieActivationDistance
		//then only the zombie will move toward player
		if(Vector3.Distance(playerForDist.position,zombieForDist.position) <= zombieActivationDistance)
		{
			// During a fall only rotation is frozen, so the body can move with the fall animation.
			if(transform.animation.IsPlaying("fallBack") || transform.animation.IsPlaying("fallToFace"))
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
			else
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				//Note: Freezing constraints is used to prevent zombie from being knocked over bacause of its collider hitting other zombie or player
		
			if(Vector3.Distance(_me.position,player.position) > attackDist)
			{
				// Being hit or falling blocks chasing until that animation ends.
				if(!transform.animation.IsPlaying("hit1") && !transform.animation.IsPlaying("fallBack") && !transform.animation.IsPlaying("fallToFace"))
				{				
					
					model.animation.Stop(attackAnim.name);
					StandingCollider();
					localSpeed = tempspeed;
					isZombieHitPlayer = false;
						//Used for smooth rotation of zombie towards player
						_me.rotation = Quaternion.Slerp(_me.rotation,
					        Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9.0f);
				    	//Prevents zombie parts from getting over lapped by other zombies
						_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
				
					//Zombie Movement towards player
					Vector3 forward = _me.TransformDirection(0,0,localSpeed);
					// Moves the rigidbody kinematically even with all constraints frozen. For
					// example, speed 5 at 60 fps gives about 0.083 units a frame.
					rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
			
					model.animation.Play(moveAnim.name);
			
					// Cleared only in Attack, so ZombieRun is scheduled once per approach.
					if(!isZombieRun)
					{
						isZombieRun = true;
						Invoke("ZombieRun",0.5f);
					}
				}
			}
			else if(Vector3.Distance(_me.position,player.position) <= attackDist)
			{
				localSpeed = 0;
				Attack();
				//Used for smooth rotation of zombie towards player
			   if(isZombieHit)
				{	
					_me.rotation = Quaternion.Slerp(_me.rotation,
					        Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 10.0f);
				}
				
				//Prevents zombie parts from getting over lapped by other zombies
				_me.eulerAngles=new Vector3(0,_me.eulerAngles.y,0);
				//Note: Freezing constraints is used to prevent zombie from being knocked over bacause of its collider hitting other zombie or player
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			}
			else
			{
				// The two branches above cover every distance, so this branch is never reached;
				// the chase above restores the standing collider.
				StandingCollider();
				//Zombie not attacking player
				model.animation[attackAnim.name].layer = -1;
				localSpeed = tempspeed;
			}
		
		}
		else
		{
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
	}
	public virtual void  Attack ()
	{
		// Falling or hit animations suppress the attack pose, the collider change and the hit
		// roll.
		if(transform.animation.IsPlaying("fallBack") || transform.animation.IsPlaying("fallToFace") || model.animation.IsPlaying("hit1"))
			return;
		model.animation.Play(attackAnim.name);
		model.animation[attackAnim.name].layer = 1;
		SittingCollider();
		isZombieRun = false;
		// Gives a 1-in-5 hit chance each frame while the ray from the pivot reaches the main
		// camera first. Anything in between blocks the hit.
		if(model.animation.IsPlaying(attackAnim.name))
		{
			//Cast a ray from zombie toward player and check for collider and calculate its reflectionvector 
			//to find out weather ray is hiting collider of player
			Vector3 pos =  Camera.main.transform.position - transform.position;
			RaycastHit hit = new RaycastHit();
			
			//this variable holds a random number
			int rand = UnityEngine.Random.Range(0,5);
			
			if (Physics.Raycast(transform.position, pos, out hit))
			{
				if(hit.collider.tag=="MainCamera")
				{
					if(rand==0)
					{
						isZombieHitPlayer=true;
						
						Vector3 incomingVec = hit.point - transform.position;
						Vector3 reflectVec = Vector3.Reflect(incomingVec,hit.normal);
					
						Debug.DrawLine(transform.position,hit.point,Color.red);
						Debug.DrawRay(hit.point,reflectVec,Color.green);
					
						// Prevents stacking hit sounds; the flag is cleared by ZombieHitPlayer 0.5
						// s later.
						if(!isZombieHit)
						{
							isZombieHit=true;
							Invoke("ZombieHitPlayer",0.5f);
						}
					}
				}
			}
		}
	}
	
	public virtual void ZombieHitPlayer ()
	{
		int random = UnityEngine.Random.Range(0,2);
	
		if(random==0)
		{
			audio.PlayOneShot(zombieAttack1,2);
		}
		else
		{
			audio.PlayOneShot(zombieAttack2,2);
		}
		
		// Reopens hit scheduling and stops the attack-time rotation toward the player in Update.
		isZombieHit = false;
	}
	
	public virtual void ZombieRun ()
	{
	}
	
	public virtual void PlayerHit ()
	{
		audio.PlayOneShot(playerHit1,2);
	}
	
	public virtual void ForDrawingBloodTexture ()
	{
		isDrawBloodTexture=false;
	}
	
	//This function changes size of capsule collider when zombie is standing
	public virtual void StandingCollider ()
	{
		// Needs a CapsuleCollider on this object, otherwise the next line throws.
		CapsuleCollider capsuleCollider = (CapsuleCollider) GetComponent(typeof(CapsuleCollider));
		capsuleCollider.direction = 1;
		Vector3 center = capsuleCollider.center;
		center.x = 0; 
		center.y = 1.55f; 
		center.z = 0.14f;
		capsuleCollider.center = center;
		capsuleCollider.radius = 0.52f;
		capsuleCollider.height = 3.05f;
	}
	
	
	//This function changes size of capsule collider when zombie is sitting to attack
	public virtual void SittingCollider ()
	{
		// This stays upright (Y axis) but is lower, thinner and shorter than the standing shape:
		// centre y 1.03 against 1.55, radius 0.42 against 0.52, height 2.04 against 3.05.
		CapsuleCollider capsuleCollider = (CapsuleCollider) GetComponent(typeof(CapsuleCollider));
		capsuleCollider.direction = 1;
		Vector3 center = capsuleCollider.center;
		center.x = 0; 
		center.y = 1.03f; 
		center.z = 0.14f;
		capsuleCollider.center = center;
		capsuleCollider.radius = 0.42f;
		capsuleCollider.height = 2.04f;
	}
}
