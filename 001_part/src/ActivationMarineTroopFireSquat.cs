using UnityEngine;

public class ActivationMarineTroopFireSquat : MonoBehaviour {

	public PatrolBehavior PatrolBehaviorVar;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing here re-enables patrolling, so it stays off after an attack.
		if (FPSInputController.attack == true) {
			PatrolBehaviorVar.enabled = false;
		}
	}
}
