using UnityEngine;

public class RotatetowardsTarget : MonoBehaviour {

	// Turns the helicopter to face the point; one standing on the point keeps its rotation.
	public static void rotateTowardPoint (GameObject point, GameObject heli) {
		Vector3 direction = point.transform.position - heli.transform.position;
		if (direction != Vector3.zero)
			heli.transform.rotation = Quaternion.LookRotation(direction);
	}
}
