/*
 * The splash texture is drawn at one second; by four seconds the menu has loaded once, nothing is
 * drawn, and loadedLevel is 1.
 */
using UnityEngine;
using Xunit;

public class SplashTests : GameTest
{
	[Fact]
	public void SplashDrawsItsTextureThenLoadsTheMenuOnceAndEnds()
	{
		Setups.Build("splash");
		Engine.Wait(1);
		Assert.True(Drawn("DrawTexture (0, 0, 1280, 720) splash"));
		Engine.Wait(3);
		Assert.Single(Lines("LoadLevel 1"));
		Assert.Empty(Engine.Draws);
		Assert.Equal(1, Application.loadedLevel);
	}
}
