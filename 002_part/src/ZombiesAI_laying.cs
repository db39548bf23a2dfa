using System;
using UnityEngine;

[Serializable]
public class ZombiesAI_laying : MonoBehaviour {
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
	/// after moveAnim, attackAnim and idleAnim, or the lookups here fail.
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
		
		// This overwrites any texture assigned in the inspector with the "damage" asset from a
		// Resources folder.
		bloodTexture = (Texture)Resources.Load("damage",typeof(Texture));
		
	}
	public virtual void Update ()
	{
		//Calculates distance between zombie and player and if the distance is less than zombieActivationDistance
		//then only the zombie will move toward player
		if(Vector3.Distance(playerForDist.position,zombieForDist.position) <= zombieActivationDistance)
		{
			
			// While a fall animation plays only rotation is frozen, so the body can still move
			// with the fall; otherwise everything is frozen and only MovePosition moves it.
			if(transform.animation.IsPlaying("fallBack") || transform.animation.IsPlaying("fallToFace"))
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
			else
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				//Note: Freezing constraints is used to prevent zombie from being knocked over bacause of its collider hitting other zombie or player
		
			if(Vector3.Distance(_me.position,player.position) > attackDist)
			{
				// A zombie that is being hit or falling does not chase, so it stays where it is
				// until the animation ends.
				if(!transform.animation.IsPlaying("hit1") && !transform.animation.IsPlaying("fallBack") && !transform.animation.IsPlaying("fallToFace"))
				{			
					model.animation.Stop(attackAnim.name);
					VerticleCollider();
					// Restores the speed that was zeroed while attacking; tempspeed keeps the
					// value localSpeed had in Start.
					localSpeed = tempspeed;
					isZombieHitPlayer = false;
						//Used for smooth rotation of zombie towards player
						_me.rotation = Quaternion.Slerp(_me.rotation,
					        Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9.0f);
				    	//Prevents zombie parts from getting over lapped by other zombies
						_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
				
					//Zombie Movement towards player
					Vector3 forward = _me.TransformDirection(0,0,localSpeed);
					// MovePosition with a fully frozen rigidbody still moves it, because
					// constraints limit physics forces and not kinematic moves. At localSpeed 5
					// and 60 fps the step is about 0.083 units a frame.
					rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
			
					model.animation.Play(moveAnim.name);
			
					// isZombieRun is set here and cleared only in Attack, so ZombieRun is
					// scheduled once per approach and not every frame.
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
				// Both earlier branches together cover every distance, so this branch never runs;
				// the chase above restores the upright collider.
				VerticleCollider();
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
		// Falling or hit animations take priority, so no attack pose, collider change or hit roll
		// happens during them.
		if(transform.animation.IsPlaying("fallBack") || transform.animation.IsPlaying("fallToFace") || model.animation.IsPlaying("hit1"))
			return;
		
		model.animation.Play(attackAnim.name);
		// Layer 1 lets the attack clip override lower layers such as the move clip.
		model.animation[attackAnim.name].layer = 1;
		HorizontelCollider();
		isZombieRun = false;
		if(model.animation.IsPlaying(attackAnim.name))
		{
			//Cast a ray from zombie toward player and check for collider and calculate its reflectionvector 
			//to find out weather ray is hiting collider of player
			Vector3 pos =  Camera.main.transform.position - transform.position;
			RaycastHit hit = new RaycastHit();
			
			//this variable holds a random number
			int rand = UnityEngine.Random.Range(0,5);
			
			// The ray goes from the zombie's pivot toward the main camera. The first collider in
			// the way is the one tested, so another zombie between them blocks the hit.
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
					
						// isZombieHit stays true until ZombieHitPlayer runs 0.5 s later, so at
						// most one attack sound is scheduled at a time.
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
		
		// Clearing this allows the next hit roll to schedule a sound. It also stops the
		// face-player rotation in Update.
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
	
	//This function changes size of capsule collider when zombie is not attacking
	public virtual void VerticleCollider ()
	{
		// Expects a CapsuleCollider on this object; without one the cast gives null and the next
		// line throws.
		CapsuleCollider capsuleCollider = (CapsuleCollider) GetComponent(typeof(CapsuleCollider));
		// Direction 1 is the Y axis, so the capsule stands upright.
		capsuleCollider.direction = 1;
		Vector3 center = capsuleCollider.center;
		center.x = 0; 
		center.y = 1.39f; 
		center.z = 0.14f;
		capsuleCollider.center = center;
		capsuleCollider.radius = 0.52f;
		capsuleCollider.height = 3.05f;
	}
	
	
	//This function changes size of capsule collider when zombie is attacking
	public virtual void HorizontelCollider ()
	{
		CapsuleCollider capsuleCollider = (CapsuleCollider) GetComponent(typeof(CapsuleCollider));
		// Direction 2 is the Z axis, so the capsule lies along the body for the crawling attack
		// pose.
		capsuleCollider.direction = 2;
		Vector3 center = capsuleCollider.center;
		center.x = 0.23f; 
		center.y = 0.52f; 
		center.z = 0.08f;
		capsuleCollider.center = center;
		capsuleCollider.radius = 0.52f;
		capsuleCollider.height = 3.05f;
	}
}
