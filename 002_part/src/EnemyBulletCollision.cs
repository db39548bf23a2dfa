/*
 * One static flag, isPlayerDestroyed, starting false, shared by every script.
 */
using UnityEngine;

public class EnemyBulletCollision : MonoBehaviour {

	public static bool isPlayerDestroyed = false;
}
