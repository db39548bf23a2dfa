/*
 * Hides six enemy objects and both cameras at start and raises the static radar flag. Each frame
 * it drains player health while the watched object is active, and a key press reveals both
 * cameras, clears the radar flag and sets the static touch flag for other scripts to read.
 */
using UnityEngine;

public class CameraStatus : MonoBehaviour {
	public GameObject isCubeActive;

	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;

	public GameObject mainCamra;
	public GameObject gunViewCamra;
	public GameObject gun;

	public static bool isScreenTouchr = false;
	
	private bool changeCamera = false;
	private bool firstLook = false;
	private bool isCamraActiveReload = true;
	private bool isCamraActiveHitDown = true;
	private bool isCamraActiveFire = true;
	private bool enemyActive = false;
	private bool loopCamera = false;
	
	public static bool isHealthStop = false;
	public static bool isReadarActive = false;
	
	// Use this for initialization
	void Start () {
		// Enemies start hidden, and nothing in this script turns them back on.
		enemy1.SetActive(false);
		enemy2.SetActive(false);
		enemy3.SetActive(false);
		enemy4.SetActive(false);
		enemy5.SetActive(false);
		enemy6.SetActive(false);
		
		isReadarActive = true;
		
		mainCamra.SetActive(false);
		gunViewCamra.SetActive(false);
	}
	
	void Active(){
	}

	// Update is called once per frame
	void Update () {
		Invoke ("Active", 10);
		if (isCubeActive.activeInHierarchy == true) {
			// Drains one point a second while the object is active, whatever the frame rate.
			GamePlay.playerHealth -= Time.deltaTime;
		}
		// Runs on every key press, not only the first, so the cameras are re-enabled each time.
		if (Input.anyKeyDown) {
			firstLook = true;
			isReadarActive = false;
			isScreenTouchr = true;
			mainCamra.SetActive (true);
			gunViewCamra.SetActive (true);
		}
	}

	
}
