/*
 * Runs a four-wave helicopter encounter. Update starts the coroutine for the first uncleared wave
 * on every frame in which no between-wave screen is up. Each wave coroutine activates its
 * helicopters once, then starts a move coroutine that flies them between spawn points and parks
 * them facing the player. A wave counts as cleared once its checked helicopters are all inactive;
 * three seconds later its clear flag is set, and the static isNextBox raises the OnGUI wave
 * screen, whose button calls Reset so the next wave starts fresh. The per-wave state
 * (isHeliInstantiate, isHeliMove, isHeliStop, randomNumber, HeliStopTime, i) is shared by all
 * coroutines, so only one wave is live at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class HeliInstantiate : MonoBehaviour{
	public Transform heli;
	public Transform[] heliStartPosition;
	/// <summary>
	/// Result of the latest ray cast made in Shoot.
	/// </summary>
	public RaycastHit hit;
	/// <summary>
	/// Shoot is called for wave 2, 3 and 4 helicopters only while the matching one of these static
	/// counters is non-zero; this class only reads them.
	/// </summary>
	[NonSerialized]
	public static int shoot2 = 2;
	[NonSerialized]
	public static int shoot3 = 3;
	[NonSerialized]
	public static int shoot4 = 5;
	/// <summary>
	/// Time.time must exceed this before a wave's helicopters are activated. Time.time counts from
	/// startup and Reset sets this back to 2, so only the first wave can be held back by it; later
	/// waves activate on the first frame after Reset.
	/// </summary>
	private int instantiateTime = 2;
	private int NUMBER_OF_HELI_POSITION = 7;
	/// <summary>
	/// Whole-second time until which a parked group holds before flying on. The value is truncated,
	/// so Time.time 10.7 plus 3 gives 13, a hold of 2.3 seconds.
	/// </summary>
	private int HeliStopTime;
	private float nextHeliTime;
	/// <summary>
	/// Loop index kept as a field and shared by the wave, move and rotate methods; each loop sets
	/// it to 0 before use.
	/// </summary>
	private int i;
	/// <summary>
	/// Index into HeliSpawn of the current target; each further helicopter in a wave targets the
	/// next index up, so wave 2 reads up to randomNumber + 1, wave 3 up to + 2 and wave 4 up to +
	/// 4.
	/// </summary>
	private int randomNumber = 1;
	/// <summary>
	/// Wave number shown on the between-wave screen; it starts at 1 and rises when waves 1 to 3
	/// clear, so the screen shows the number of the wave about to start.
	/// </summary>
	private int way = 1;
	/// <summary>
	/// isHeliInstantiate marks that the live wave's helicopters were activated, isHeliMove lets its
	/// move coroutine run, and isHeliStop marks that the group has reached a spawn point and is
	/// holding there; Reset clears all three.
	/// </summary>
	private bool isHeliInstantiate;
	private bool isHeliMove;
	private bool isHeliStop;
	/// <summary>
	/// Set in order, once per wave, three seconds after that wave's helicopters are all inactive;
	/// Update and RotateTowardsPlayer treat the first flag still false as the live wave.
	/// </summary>
	private bool isWayPointClear1;
	private bool isWayPointClear2;
	private bool isWayPointClear3;
	private bool isWayPointClear4;
	private bool isWayPointClear5;
	/// <summary>
	/// Static switch set by the move coroutines: true while the helicopters are parked and should
	/// turn toward Player and fire, false while they travel.
	/// </summary>
	[NonSerialized]
	public static bool isRotateTowardsPlayer;
	/// <summary>
	/// Static flag that keeps Update from starting wave coroutines and makes OnGUI show the
	/// between-wave screen until its button is pressed.
	/// </summary>
	[NonSerialized]
	public static bool isNextBox;
	/// <summary>
	/// Guards the end-of-wave branch. Update starts a new wave coroutine every frame, so this is
	/// cleared before the three-second wait, letting only one instance finish the wave; OnGUI sets
	/// it again for the next wave.
	/// </summary>
	public bool isWayPlus = true;
	/// <summary>
	/// Points the helicopters fly between, picked by randomNumber; the highest index read is 9 in
	/// wave 4 (5 + 4), so this needs at least ten entries.
	/// </summary>
	public GameObject[] HeliSpawn;
	/// <summary>
	/// Helicopters of each wave. The end checks read fixed indices, so wayPoint2 needs at least 4
	/// entries, wayPoint3 at least 8 and wayPoint4 at least 11; when sound is off, each entry needs
	/// an AudioSource.
	/// </summary>
	public GameObject[] wayPoint1;
	public GameObject[] wayPoint2;
	public GameObject[] wayPoint3;
	public GameObject[] wayPoint4;
	public GameObject[] wayPoint5;
	/// <summary>
	/// Origin of the ray cast in Shoot, shared by every helicopter.
	/// </summary>
	public GameObject heliGunPos;
	private Transform Apache;
	public GameObject Player;
	public GameObject rlRocket;
	public GameObject rocket;
	public GameObject apacheRocket4_1;
	public GameObject apacheRocket4_2;
	public GameObject apacheRocket4_3;
	public GameObject apacheRocket4_4;
	public GameObject apacheRocket5_1;
	public GameObject apacheRocket5_2;
	public GameObject apacheRocket5_3;
	public GameObject apacheRocket5_4;
	public GameObject apacheRocket5_5;
	public GameObject prefebRL4_1;
	public GameObject prefebRL4_2;
	public GameObject prefebRL4_3;
	public GameObject prefebRL4_4;
	public GameObject prefebRL5_1;
	public GameObject prefebRL5_2;
	public GameObject prefebRL5_3;
	public GameObject prefebRL5_4;
	public GameObject prefebRL5_5;
	public GameObject heliRocket;
	private bool isRocketInstantiate4_1;
	private bool isRocketInstantiate4_2;
	private bool isRocketInstantiate4_3;
	private bool isRocketInstantiate4_4;
	private bool isRocketInstantiate5_1;
	private bool isRocketInstantiate5_2;
	private bool isRocketInstantiate5_3;
	private bool isRocketInstantiate5_4;
	private bool isRocketInstantiate5_5;
	private bool isRigidBodyAdd;
	private GameObject rocketObject4_1;
	private GameObject rocketObject4_2;
	private GameObject rocketObject4_3;
	private GameObject rocketObject4_4;
	private GameObject rocketObject5_1;
	private GameObject rocketObject5_2;
	private GameObject rocketObject5_3;
	private GameObject rocketObject5_4;
	private GameObject rocketObject5_5;
	public GameObject WayPoint41rocketPostion;
	public GameObject WayPoint42rocketPostion;
	public GameObject WayPoint43rocketPostion;
	public GameObject WayPoint44rocketPostion;
	public GameObject WayPoint51rocketPostion;
	public GameObject WayPoint52rocketPostion;
	public GameObject WayPoint53rocketPostion;
	public GameObject WayPoint54rocketPostion;
	public GameObject WayPoint55rocketPostion;
	public AudioClip HeliRocketFireSound;
	private Texture texBG;
	private Texture texNextLevel;
	private Texture texRestartLevel;
	public GUISkin mySkin;
	/// <summary>
	/// Loads by name, from a Resources folder, the background and button textures that OnGUI draws.
	/// </summary>
	public virtual void Start(){
		texBG = (Texture) Resources.Load("texBG", typeof(Texture));
		texNextLevel = (Texture) Resources.Load("texResume 1", typeof(Texture));
		texRestartLevel = (Texture) Resources.Load("texRestart 1", typeof(Texture));
	}
	
	/// <summary>
	/// Starts at most one wave coroutine per frame, for the first wave not yet cleared. Each
	/// coroutine runs up to its first wait within the same frame, so the waves act as per-frame
	/// updates. Nothing starts while isNextBox is up, and once wave 4 clears no branch matches.
	/// </summary>
	public virtual void Update(){
		if ((!isWayPointClear1) && (!isNextBox)) StartCoroutine(heliOne());
		if ((isWayPointClear1) && (!isWayPointClear2) && (!isNextBox)) StartCoroutine(heliTwo());
		if ((isWayPointClear1) && (isWayPointClear2) && (!isWayPointClear3) && (!isNextBox)) StartCoroutine(heliThree());
		if ((isWayPointClear1) && (isWayPointClear2) && (isWayPointClear3) && (!isWayPointClear4) && (!isNextBox)) StartCoroutine(heliFour());
		// Turning and firing are driven apart from the wave coroutines, by the static flag the
		// move coroutines set.
		if (isRotateTowardsPlayer) RotateTowardsPlayer();
	}
	
	/// <summary>
	/// Both screens place items at fractions of screen width but size them from screen height
	/// alone, so labels and buttons keep their shape at any aspect ratio.
	/// </summary>
	public virtual void OnGUI(){
		GUI.skin = mySkin;
		// Final screen; heliFour leaves isNextBox false when it sets this flag, so the wave screen
		// is not drawn with it.
		if (isWayPointClear4) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBG);
			GUI.Label(new Rect((Screen.width * 0.25f), (Screen.height * 0.04f), (Screen.height * 0.583f), (Screen.height * 0.096f)), "Congratulations", mySkin.customStyles[2]);
			GUI.Label(new Rect((Screen.width * 0.16f), (Screen.height * 0.2f), (Screen.height * 0.583f), (Screen.height * 0.096f)), "All Wave Points Clear", mySkin.customStyles[2]);
			GUI.Label(new Rect((Screen.width * 0.23f), (Screen.height * 0.3f), (Screen.height * 0.583f), (Screen.height * 0.096f)), "Press to Restart", mySkin.customStyles[2]);
			// Reloads the scene with build index 1; static fields such as isRotateTowardsPlayer
			// are not reset by the load.
			if (GUI.Button(new Rect((Screen.width * 0.46f), (Screen.height * 0.5f), (Screen.height * 0.15f), (Screen.height * 0.196f)), texRestartLevel, mySkin.customStyles[0])) Application.LoadLevel(1);
		}
		if (isNextBox) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBG);
			GUI.Label(new Rect((Screen.width * 0.38f), (Screen.height * 0.02f), (Screen.height * 0.583f), (Screen.height * 0.096f)), "Wave " + way, mySkin.customStyles[2]);
			GUI.Label(new Rect((Screen.width * 0.22f), (Screen.height * 0.15f), (Screen.height * 0.583f), (Screen.height * 0.096f)), "Press to Continue", mySkin.customStyles[2]);
			// Clearing isNextBox lets Update start the next wave. Restoring isWayPlus and calling
			// Reset are both needed: otherwise the next wave would find isHeliInstantiate still
			// true and never activate its helicopters, and isWayPlus false would block its end
			// branch.
			if (GUI.Button(new Rect((Screen.width * 0.46f), (Screen.height * 0.4f), (Screen.height * 0.18f), (Screen.height * 0.236f)), texNextLevel, mySkin.customStyles[0])) {
				isNextBox = false;
				isWayPlus = true;
				Reset();
			}
		}
	}
	
	/// <summary>
	/// Casts a ray from heliGunPos toward the main camera and, on a hit, draws two debug lines in
	/// the scene view: from this object to the hit point, and that vector reflected off the surface
	/// normal.
	/// </summary>
	public virtual void Shoot(){
		Vector3 direction = Camera.mainCamera.transform.position - heliGunPos.transform.position;
		if (Physics.Raycast(heliGunPos.transform.position, direction, out hit)) {
			// The incoming vector starts at this object's position, not at heliGunPos, so the
			// drawn lines begin at this object.
			Vector3 incomingVec = hit.point - transform.position;
			Vector3 reflectVec = Vector3.Reflect(incomingVec, hit.normal);
			Debug.DrawLine(transform.position, hit.point, Color.red);
			Debug.DrawRay(hit.point, reflectVec, Color.green);
		}
	}
	
	/// <summary>
	/// Returns the per-wave state to its starting values so that the next wave coroutine activates
	/// its helicopters on its first run; the clear flags, way and isWayPlus are left alone.
	/// </summary>
	public virtual void Reset(){
		HeliStopTime = 0;
		nextHeliTime = 0;
		instantiateTime = 2;
		isHeliInstantiate = false;
		isHeliMove = false;
		isHeliStop = false;
		randomNumber = 1;
		i = 0;
	}
	
	/// <summary>
	/// One step of wave 1. It activates the single helicopter once and moves it while it is active;
	/// once the helicopter is inactive, it waits three seconds, then marks the wave clear and
	/// raises the wave screen.
	/// </summary>
	public virtual IEnumerator heliOne(){
		if (isWayPointClear1) yield break;
		// The negated test means Time.time must be strictly greater than instantiateTime; at
		// exactly 2.0 seconds the wave still waits.
		if ((!(Time.time <= instantiateTime)) && (!isHeliInstantiate)) {
			isHeliInstantiate = true;
			wayPoint1[0].gameObject.SetActive(true);
			// Disables the helicopter's AudioSource only when the SoundOn preference is the string
			// False; any other value, including an unset key, leaves the sound on.
			if (PlayerPrefs.GetString("SoundOn") == "False") ((AudioSource) wayPoint1[0].GetComponent(typeof(AudioSource))).enabled = false;
			isHeliMove = true;
		}
		// The activeSelf test stops the move step once the helicopter has been deactivated
		// elsewhere, which is also the end condition below.
		if ((isHeliMove) && wayPoint1[0].gameObject.activeSelf) StartCoroutine(heliOneMove());
		// isHeliInstantiate keeps this branch from firing before the helicopter has first been
		// activated.
		if ((!wayPoint1[0].gameObject.activeSelf) && (isHeliInstantiate) && (isWayPlus)) {
			isWayPlus = false;
			yield return new WaitForSeconds(3);
			isWayPointClear1 = true;
			way++;
			isNextBox = true;
		}
	}
	
	/// <summary>
	/// Same steps as heliOne for every helicopter in wayPoint2, but the end check reads only
	/// indices 0 to 3.
	/// </summary>
	public virtual IEnumerator heliTwo(){
		if (isWayPointClear2) yield break;
		if ((!(Time.time <= instantiateTime)) && (!isHeliInstantiate)) {
			isHeliInstantiate = true;
			i = 0;
			while (i < wayPoint2.Length) {
				wayPoint2[i].gameObject.SetActive(true);
				if (PlayerPrefs.GetString("SoundOn") == "False") ((AudioSource) wayPoint2[i].GetComponent(typeof(AudioSource))).enabled = false;
				i++;
			}
			isHeliMove = true;
		}
		if (isHeliMove) StartCoroutine(heliTwoMove());
		if ((!wayPoint2[0].gameObject.activeSelf) && (!wayPoint2[1].gameObject.activeSelf) && (!wayPoint2[2].gameObject.activeSelf) && (!wayPoint2[3].gameObject.activeSelf) && (isHeliInstantiate) && (isWayPlus)) {
			isWayPlus = false;
			yield return new WaitForSeconds(3);
			isWayPointClear2 = true;
			way++;
			isNextBox = true;
		}
	}
	
	/// <summary>
	/// Same steps for wayPoint3, with the end check over indices 0 to 7.
	/// </summary>
	public virtual IEnumerator heliThree(){
		if (isWayPointClear3) yield break;
		if ((!(Time.time <= instantiateTime)) && (!isHeliInstantiate)) {
			isHeliInstantiate = true;
			i = 0;
			while (i < wayPoint3.Length) {
				wayPoint3[i].gameObject.SetActive(true);
				if (PlayerPrefs.GetString("SoundOn") == "False") ((AudioSource) wayPoint3[i].GetComponent(typeof(AudioSource))).enabled = false;
				i++;
			}
			isHeliMove = true;
		}
		if (isHeliMove) StartCoroutine(heliThreeMove());
		if ((!wayPoint3[0].gameObject.activeSelf) && (!wayPoint3[1].gameObject.activeSelf) && (!wayPoint3[2].gameObject.activeSelf) && (isHeliInstantiate) && (!wayPoint3[3].gameObject.activeSelf) && (isHeliInstantiate) && (!wayPoint3[4].gameObject.activeSelf) && (isHeliInstantiate) && (!wayPoint3[5].gameObject.activeSelf) && (isHeliInstantiate) && (!wayPoint3[6].gameObject.activeSelf) && (isHeliInstantiate) && (!wayPoint3[7].gameObject.activeSelf) && (isHeliInstantiate) && (isWayPlus)) {
			isWayPlus = false;
			yield return new WaitForSeconds(3);
			isWayPointClear3 = true;
			way++;
			isNextBox = true;
		}
	}
	
	/// <summary>
	/// Last wave, with the end check over indices 0 to 10. On clearing it sets isWayPointClear4,
	/// which brings up the final screen in place of a wave screen, and it does not advance way.
	/// </summary>
	public virtual IEnumerator heliFour(){
		if (isWayPointClear4) yield break;
		if ((!(Time.time <= instantiateTime)) && (!isHeliInstantiate)) {
			isHeliInstantiate = true;
			i = 0;
			while (i < wayPoint4.Length) {
				wayPoint4[i].gameObject.SetActive(true);
				if (PlayerPrefs.GetString("SoundOn") == "False") ((AudioSource) wayPoint4[i].GetComponent(typeof(AudioSource))).enabled = false;
				i++;
			}
			isHeliMove = true;
		}
		if (isHeliMove) StartCoroutine(heliFourMove());
		if ((!wayPoint4[0].gameObject.activeSelf) && (!wayPoint4[1].gameObject.activeSelf) && (!wayPoint4[2].gameObject.activeSelf) && (!wayPoint4[3].gameObject.activeSelf) && (!wayPoint4[4].gameObject.activeSelf) && (!wayPoint4[5].gameObject.activeSelf) && (!wayPoint4[6].gameObject.activeSelf) && (!wayPoint4[7].gameObject.activeSelf) && (!wayPoint4[8].gameObject.activeSelf) && (!wayPoint4[9].gameObject.activeSelf) && (!wayPoint4[10].gameObject.activeSelf) && (isHeliInstantiate) && (isWayPlus)) {
			isWayPlus = false;
			yield return new WaitForSeconds(3);
			isWayPointClear4 = true;
			isNextBox = false;
		}
	}
	
	/// <summary>
	/// Turns each helicopter of the live wave toward Player by at most 2 radians per second; a
	/// magnitude delta of 0 keeps the forward vector's length. At 60 frames per second each step is
	/// about 0.033 radians. It then calls Shoot once per helicopter, and every call casts from
	/// heliGunPos whichever helicopter it follows.
	/// </summary>
	public virtual void RotateTowardsPlayer(){
		if (!isWayPointClear1) {
			Vector3 targetDir = Player.gameObject.transform.position - wayPoint1[0].transform.position;
			float step = 2 * Time.deltaTime;
			Vector3 newDir = Vector3.RotateTowards(wayPoint1[0].transform.forward, targetDir, step, 0);
			wayPoint1[0].transform.rotation = Quaternion.LookRotation(newDir);
			Shoot();
		}
		if ((isWayPointClear1) && (!isWayPointClear2)) {
			i = 0;
			while (i < wayPoint2.Length) {
				Vector3 targetDir = Player.gameObject.transform.position - wayPoint2[i].transform.position;
				float step = 2 * Time.deltaTime;
				Vector3 newDir = Vector3.RotateTowards(wayPoint2[i].transform.forward, targetDir, step, 0);
				wayPoint2[i].transform.rotation = Quaternion.LookRotation(newDir);
				// Gated by the static shoot2 counter; the wave 1 call above has no such gate.
				if (shoot2 != 0) Shoot();
i++;}
		}
		if ((isWayPointClear1) && (isWayPointClear2) && (!isWayPointClear3)) {
			i = 0;
			while (i < wayPoint3.Length) {
				Vector3 targetDir = Player.gameObject.transform.position - wayPoint3[i].transform.position;
				float step = 2 * Time.deltaTime;
				Vector3 newDir = Vector3.RotateTowards(wayPoint3[i].transform.forward, targetDir, step, 0);
				wayPoint3[i].transform.rotation = Quaternion.LookRotation(newDir);
				if (shoot3 != 0) Shoot();
i++;}
		}
		if ((isWayPointClear1) && (isWayPointClear2) && (isWayPointClear3) && (!isWayPointClear4)) {
			i = 0;
			while (i < wayPoint4.Length) {
				Vector3 targetDir = Player.gameObject.transform.position - wayPoint4[i].transform.position;
				float step = 2 * Time.deltaTime;
				Vector3 newDir = Vector3.RotateTowards(wayPoint4[i].transform.forward, targetDir, step, 0);
				wayPoint4[i].transform.rotation = Quaternion.LookRotation(newDir);
				if (shoot4 != 0) Shoot();
i++;}
		}
	}
	
	/// <summary>
	/// Per-frame step of a patrol. While not stopped, the helicopter faces and flies toward
	/// HeliSpawn[randomNumber] at 25 units per second. On arrival it picks the next point, holds
	/// until HeliStopTime and flies on. On reaching that point it faces the player for three
	/// seconds before isHeliStop is cleared.
	/// </summary>
	public virtual IEnumerator heliOneMove(){
		if (isWayPointClear1) yield break;
		if (!isHeliStop) {
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint1[0]);
			wayPoint1[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
		}
		// Exact equality can succeed because MoveTowards returns the target itself once it is
		// within one step, and Unity's Vector3 equality also allows a tiny tolerance.
		if ((!isHeliStop) && (wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position)) {
			isRotateTowardsPlayer = true;
			// Integer Random.Range excludes the upper bound, so this picks 0 to 7; if it repeats
			// the current index, the helicopter is already there.
			randomNumber = Random.Range(0, 8);
			isHeliStop = true;
			HeliStopTime = (int)((Time.time + 3));
		}
		if ((!(Time.time <= HeliStopTime)) && isHeliStop) {
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint1[0]);
			wayPoint1[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
		}
		// When isHeliStop clears after the wait, the helicopter already sits on
		// HeliSpawn[randomNumber], so the next step's arrival check passes at once and picks a new
		// point. Each stop is therefore a three-second wait followed by a hold until HeliStopTime.
		if ((wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position) && isHeliStop) {
			isRotateTowardsPlayer = true;
			yield return new WaitForSeconds(3);
			isHeliStop = false;
		}
	}
	
	/// <summary>
	/// Same patrol for the first two helicopters of wave 2, which head to the neighbouring points
	/// randomNumber and randomNumber + 1. The group stops only when both have arrived, and its
	/// holds and waits last five seconds.
	/// </summary>
	public virtual IEnumerator heliTwoMove(){
		if (isWayPointClear2) yield break;
		if (!isHeliStop) {
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint2[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 1)], wayPoint2[1]);
			wayPoint2[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			wayPoint2[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[1].gameObject.transform.position, HeliSpawn[(randomNumber + 1)].transform.position, Time.deltaTime * 25);
		}
		if ((!isHeliStop) && ((wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position) && (wayPoint2[1].gameObject.transform.position == HeliSpawn[(randomNumber + 1)].transform.position))) {
			isRotateTowardsPlayer = true;
			randomNumber = Random.Range(0, 8);
			isHeliStop = true;
			// For example, Time.time 12.4 gives HeliStopTime 17, so the group flies on once
			// Time.time passes 17.
			HeliStopTime = (int)((Time.time + 5));
		}
		if ((!(Time.time <= HeliStopTime)) && isHeliStop) {
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint2[0]);
			wayPoint2[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 1)], wayPoint2[1]);
			wayPoint2[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[1].gameObject.transform.position, HeliSpawn[(randomNumber + 1)].transform.position, Time.deltaTime * 25);
		}
		if (((wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position) && (wayPoint2[1].gameObject.transform.position == HeliSpawn[(randomNumber + 1)].transform.position)) && isHeliStop) {
			isRotateTowardsPlayer = true;
			yield return new WaitForSeconds(5);
			isHeliStop = false;
		}
	}
	
	/// <summary>
	/// Patrol for the first three helicopters of wave 3, over points randomNumber to randomNumber +
	/// 2. Every step first switches on the child named Fire1 of each wave-3 helicopter, so each
	/// must have one.
	/// </summary>
	public virtual IEnumerator heliThreeMove(){
		if (isWayPointClear3) yield break;
		i = 0;
		while (i < wayPoint3.Length) {
			wayPoint3[i].transform.Find("Fire1").gameObject.SetActive(true);
i++;}
		if (!isHeliStop) {
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint3[0]);
			wayPoint3[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 1)], wayPoint3[1]);
			wayPoint3[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[1].gameObject.transform.position, HeliSpawn[(randomNumber + 1)].transform.position, Time.deltaTime * 25);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 2)], wayPoint3[2]);
			wayPoint3[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[2].gameObject.transform.position, HeliSpawn[(randomNumber + 2)].transform.position, Time.deltaTime * 25);
		}
		if ((!isHeliStop) && (((wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position) && (wayPoint3[1].gameObject.transform.position == HeliSpawn[(randomNumber + 1)].transform.position)) && (wayPoint3[2].gameObject.transform.position == HeliSpawn[(randomNumber + 2)].transform.position))) {
			isRotateTowardsPlayer = true;
			// Range(0, 6) gives 0 to 5, so the highest point read here is 5 + 2 = 7.
			randomNumber = Random.Range(0, 6);
			isHeliStop = true;
			HeliStopTime = (int)((Time.time + 5));
		}
		if ((!(Time.time <= HeliStopTime)) && isHeliStop) {
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint3[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 1)], wayPoint3[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 2)], wayPoint3[2]);
			wayPoint3[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			wayPoint3[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[1].gameObject.transform.position, HeliSpawn[(randomNumber + 1)].transform.position, Time.deltaTime * 25);
			wayPoint3[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[2].gameObject.transform.position, HeliSpawn[(randomNumber + 2)].transform.position, Time.deltaTime * 25);
		}
		if (((((wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position) && (wayPoint3[1].gameObject.transform.position == HeliSpawn[(randomNumber + 1)].transform.position)) && (wayPoint3[2].gameObject.transform.position == HeliSpawn[(randomNumber + 2)].transform.position)) && isHeliStop)) {
			isRotateTowardsPlayer = true;
			yield return new WaitForSeconds(5);
			isHeliStop = false;
		}
	}
	
	/// <summary>
	/// Patrol for the first five helicopters of wave 4, over points randomNumber to randomNumber +
	/// 4; the group stops only when all five have arrived.
	/// </summary>
	public virtual IEnumerator heliFourMove(){
		if (isWayPointClear4) yield break;
		if (!isHeliStop) {
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint4[0]);
			wayPoint4[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 1)], wayPoint4[1]);
			wayPoint4[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[1].gameObject.transform.position, HeliSpawn[(randomNumber + 1)].transform.position, Time.deltaTime * 25);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 2)], wayPoint4[2]);
			wayPoint4[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[2].gameObject.transform.position, HeliSpawn[(randomNumber + 2)].transform.position, Time.deltaTime * 25);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 3)], wayPoint4[3]);
			wayPoint4[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[3].gameObject.transform.position, HeliSpawn[(randomNumber + 3)].transform.position, Time.deltaTime * 25);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 4)], wayPoint4[4]);
			wayPoint4[4].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[4].gameObject.transform.position, HeliSpawn[(randomNumber + 4)].transform.position, Time.deltaTime * 25);
		}
		if ((!isHeliStop) && (((((wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position) && (wayPoint4[1].gameObject.transform.position == HeliSpawn[(randomNumber + 1)].transform.position)) && (wayPoint4[2].gameObject.transform.position == HeliSpawn[(randomNumber + 2)].transform.position)) && (wayPoint4[3].gameObject.transform.position == HeliSpawn[(randomNumber + 3)].transform.position)) && (wayPoint4[4].gameObject.transform.position == HeliSpawn[(randomNumber + 4)].transform.position))) {
			isRotateTowardsPlayer = true;
			// Gives 0 to 5, so indices up to 5 + 4 = 9 are read, which is why HeliSpawn must hold
			// ten points.
			randomNumber = Random.Range(0, 6);
			isHeliStop = true;
			HeliStopTime = (int)((Time.time + 5));
		}
		if ((!(Time.time <= HeliStopTime)) && isHeliStop) {
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint4[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 1)], wayPoint4[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 2)], wayPoint4[2]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 3)], wayPoint4[3]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[(randomNumber + 4)], wayPoint4[4]);
			wayPoint4[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			wayPoint4[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[1].gameObject.transform.position, HeliSpawn[(randomNumber + 1)].transform.position, Time.deltaTime * 25);
			wayPoint4[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[2].gameObject.transform.position, HeliSpawn[(randomNumber + 2)].transform.position, Time.deltaTime * 25);
			wayPoint4[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[3].gameObject.transform.position, HeliSpawn[(randomNumber + 3)].transform.position, Time.deltaTime * 25);
			wayPoint4[4].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[4].gameObject.transform.position, HeliSpawn[(randomNumber + 4)].transform.position, Time.deltaTime * 25);
		}
		if (((((((wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position) && (wayPoint4[1].gameObject.transform.position == HeliSpawn[(randomNumber + 1)].transform.position)) && (wayPoint4[2].gameObject.transform.position == HeliSpawn[(randomNumber + 2)].transform.position)) && (wayPoint4[3].gameObject.transform.position == HeliSpawn[(randomNumber + 3)].transform.position)) && (wayPoint4[4].gameObject.transform.position == HeliSpawn[(randomNumber + 4)].transform.position)) && isHeliStop)) {
			isRotateTowardsPlayer = true;
			yield return new WaitForSeconds(5);
			isHeliStop = false;
		}
	}
}
