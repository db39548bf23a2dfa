/*
 * Starts the Unity Ads, Heyzap, AdMob and StartApp networks when the scene begins, and preloads
 * the Heyzap, AdMob and StartApp interstitials. Each public show method displays its network's ad
 * and then requests the next one. A five-second coroutine hides the loading screen and shows a
 * Unity ad only in scene 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour 
{	
	public GameObject LoadingScreen;

	void Start () 
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.fetch();
		AdmobLoad();
		StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        StartCoroutine("LoadingDelay");
	}
	
	public void LoadUnity () 
	{
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}
	
	public void ShowUnity()
	{
        Advertisement.Show();
	}
	public void ShowAdmob()
	{
		// Reruns the delay coroutine, so any ad it shows is a Unity ad, and only in scene 0.
		StartCoroutine("LoadingDelay");
	}
	IEnumerator LoadingDelay()
	{
		yield return new WaitForSeconds(5f);
		if (Application.loadedLevel == 0)
		{
			Advertisement.Show();
		}
		if (LoadingScreen != null)
		{
			LoadingScreen.SetActive(false);
		}
	}
	public void showStartApp()
	{
		StartApp.StartAppWrapper.showAd();
		// Requests the next ad right after showing, so the next call has one ready.
		StartApp.StartAppWrapper.loadAd();
	}
	public void AdmobLoad()
	{
		// Replaces the stored ad each time. Calling FullAdmobShow before Start has run leaves
		// interstitial null.
		interstitial = new GoogleMobileAds.Api.InterstitialAd("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
	
	GoogleMobileAds.Api.InterstitialAd interstitial;
	
	public void FullAdmobShow()
	{
		interstitial.Show();
		AdmobLoad();
	}
	
	public void ShowHeyzap()
	{
		Heyzap.HZInterstitialAd.show();
		Heyzap.HZInterstitialAd.fetch();
	}
}
