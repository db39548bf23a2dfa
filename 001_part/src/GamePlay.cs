/*
 * Holds one static float, playerHealth, shared by every script, starting at 100.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {

	public static float playerHealth = 100;
}
