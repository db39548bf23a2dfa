using UnityEngine;

public class FPSInputController : MonoBehaviour {

	public static bool attack = false;

	// Update is called once per frame
	void Update () {
		// True while the fire button (the first mouse button, or a touch) is held.
		attack = Input.GetMouseButton(0);
	}
}
