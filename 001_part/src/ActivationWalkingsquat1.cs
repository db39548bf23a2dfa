using UnityEngine;

public class ActivationWalkingsquat1 : MonoBehaviour {



	public PatrolBehavior PatrolBehaviorVar;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Once disabled on attack, the patrol is never turned back on here.
		if (FPSInputController.attack == true) {
			PatrolBehaviorVar.enabled = false;
		}
	}
}
