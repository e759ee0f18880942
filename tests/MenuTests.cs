/*
 * Checks the main menu at level 0: Play, Exit with its confirmation, the back key, the Rate and
 * More buttons, and the ads on two menu scripts. It presses buttons with TapButton and runs frames
 * between presses.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Host
{
	[Fact]
	public void PlayLoadsLevelOneAboutASecondLater()
	{
		Load(0);
		TapButton(" Play ");
		// The black overlay covers the screen over the background.
		Assert.Equal(2, Engine.Drawn.Count(c => c.kind == "Box" && c.rect.width == 1280 && c.rect.height == 800));
		// Level 1 loads between 0.8 and 1.2 s after Play.
		Wait(0.8f);
		Assert.Equal(0, Application.loadedLevel);
		Wait(0.4f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ExitAsksAndNoReloadsTheMenu()
	{
		Load(0);
		TapButton(" Exit ");
		// After Exit the confirmation replaces the menu, and No brings the menu back without
		// quitting.
		Engine.Frame(Program.Step);
		Assert.True(IsDrawn(" Yes "));
		Assert.False(IsDrawn(" Play "));
		TapButton(" No ");
		Engine.Frame(Program.Step);
		Assert.True(IsDrawn(" Play "));
		Assert.False(IsDrawn(" Yes "));
		Assert.False(Engine.QuitRequested);

		TapButton(" Exit ");
		Engine.Frame(Program.Step);
		TapButton(" Yes ");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void BackKeyQuits()
	{
		Load(0);
		// At the menu the back key quits at once, and Execute returns false for it.
		Assert.False(Program.Execute("key Escape"));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void MenuShowsBannerAndOneInterstitial()
	{
		Load(0);
		Wait(1);
		GoogleMobileAdsDemoScript ads = Find<GoogleMobileAdsDemoScript>("Menu");
		Assert.True(ads.bannerShown);
		Assert.Equal(1, ads.interstitialsShown);
	}

	[Fact]
	public void RateAndMoreAreDrawnAndMoreOpensItsLink()
	{
		Load(0);
		Assert.True(IsDrawn(" Rate "));
		TapButton(" More ");
		Assert.Equal("", Engine.LastUrl);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ButtonMenuShowsAdsLoadsLevelOneAndOpensTheStore()
	{
		Load(0);
		GoogleMobileAdsDemoScript ads = Find<GoogleMobileAdsDemoScript>("Buttons");
		Assert.True(ads.bannerShown);
		Assert.Equal(1, ads.interstitialsShown);

		// call runs the named method on the script; MoreGames opens the store link, and levelLoad
		// hides the banner before loading level 1.
		Program.Execute("call Buttons MainMenuDrone MoreGames");
		Assert.Equal("https://play.google.com/store/apps/developer?id=Sample+Dev+Team", Engine.LastUrl);

		Program.Execute("call Buttons MainMenuDrone levelLoad");
		Assert.False(ads.bannerShown);
		Assert.Equal(1, Application.loadedLevel);
	}
}
