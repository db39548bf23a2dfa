/*
 * Drives the ad manager from the start-menu setup and counts exact log lines. The loading screen
 * stays up until the five-second mark, when one video is logged. Each direct ad call logs one
 * show. Away from scene zero, the screen hides with no video.
 */
using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
	[Fact]
	public void LaunchVideoShowsFiveSecondsInAndEachAdCallShowsAndReloads()
	{
		Setups.Build("startmenu");
		GameObject loading = GameObject.Find("LoadingScreen");
		// 4.9 and then 0.2 seconds bracket the five-second mark.
		Engine.Wait(4.9f);
		Assert.True(loading.activeSelf);
		Engine.Wait(0.2f);
		Assert.Single(Lines("Unity Ads video shown"));
		Assert.False(loading.activeSelf);
		AdsManager ads = Find<AdsManager>();
		ads.FullAdmobShow();
		ads.FullAdmobShow();
		Assert.Equal(2, Lines("AdMob interstitial shown: YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID").Length);
		ads.ShowHeyzap();
		ads.ShowHeyzap();
		Assert.Equal(2, Lines("Heyzap interstitial shown").Length);
		ads.showStartApp();
		ads.showStartApp();
		Assert.Equal(2, Lines("StartApp ad shown").Length);
		ads.ShowAdmob();
		Engine.Wait(5.1f);
		Assert.Equal(2, Lines("Unity Ads video shown").Length);
		ads.LoadUnity();
		ads.ShowUnity();
		Assert.Equal(3, Lines("Unity Ads video shown").Length);
	}

	[Fact]
	public void AwayFromSceneZeroTheLoadingScreenHidesWithoutAVideo()
	{
		Setups.Build("startmenu");
		Application.loadedLevel = 1;
		Engine.Wait(5.1f);
		// GameObject.Find skips inactive objects, and a null object converts to false, so this
		// checks that the screen is hidden.
		Assert.False(GameObject.Find("LoadingScreen"));
		Assert.Empty(Lines("Unity Ads video shown"));
	}
}
