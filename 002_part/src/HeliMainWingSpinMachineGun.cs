/*
 * Animates a helicopter each frame by spinning its two rotors and, while
 * HeliInstantiate.isRotateTowardsPlayer is set, showing the muzzle flash through blink and setting
 * the gun sound from PlayerPrefs. When the flag is clear, the health object, flash and sound are
 * hidden.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HeliMainWingSpinMachineGun : MonoBehaviour
{
    public GameObject backFan;
    public GameObject topfan;
    public float wingsSpeed = 1000f;
    public GameObject heliMuzzelFlash;
    private GameObject prefebgunBullet;
    public GameObject gunBullet; 
    [System.NonSerialized]
    public static bool isFire = true;
    [System.NonSerialized]
    public static bool isWait = false;
    public GameObject targetPoint;
    public GameObject health;
    void  Update(){
        // wingsSpeed is in degrees per second, so 1000 at 60 frames per second turns each rotor
        // about 16.7 degrees a frame.
        backFan.transform.Rotate(wingsSpeed * Time.deltaTime,0,0);
        topfan.transform.Rotate(0,0,wingsSpeed * Time.deltaTime);
        if(HeliInstantiate.isRotateTowardsPlayer){
            StartCoroutine(blink());
            // Only the exact string "False" mutes the gun; any other stored value turns the sound
            // on.
            if(PlayerPrefs.GetString("SoundOn") == "False")
                transform.Find("Gun/HeliGunSound").gameObject.SetActive(false);
            else
            transform.Find("Gun/HeliGunSound").gameObject.SetActive(true);
            }
        else
        health.SetActive(false);
        if(HeliInstantiate.isRotateTowardsPlayer == false){
            transform.Find("Gun/muzzleFlash").gameObject.SetActive(false);
            transform.Find("Gun/HeliGunSound").gameObject.SetActive(false);
        }
    }
     public IEnumerator blink()
    {
        transform.Find("Gun/muzzleFlash").gameObject.SetActive(true);
        // The muzzle flash stays visible for one second of scaled time before this coroutine hides
        // it.
        yield return new WaitForSeconds(1);
        transform.Find("Gun/muzzleFlash").gameObject.SetActive(false);
    }
}
