using UnityEngine;

public class animationcontrol : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Called every frame, so the clip resumes whenever something stops it.
		animation.Play ("celebration2");
	}
}
