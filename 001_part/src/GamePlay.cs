using UnityEngine;

public class GamePlay : MonoBehaviour {

	public static int playerHealth = 100;
}
