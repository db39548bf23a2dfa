/*
 * Two static flags, isNextBox and isAllCear, both starting false.
 */
using UnityEngine;

public class EnemyTankActivewaypointclear : MonoBehaviour {

	public static bool isNextBox = false;
	public static bool isAllCear = false;
}
