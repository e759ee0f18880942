/*
 * Checks level-wide scripts: the pause and back-key dialogs, player death, minimap blips, shell
 * casings, the laser line and the hit display. Switches gathers the enabled flags of five gameplay
 * scripts in a fixed order, so one array shows what a dialog has turned off. Buttons are pressed
 * through TapButton, which needs the button to have been drawn in the previous frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Host
{
	static bool[] Switches()
	{
		return new[] {
			Find<TouchController>("CF-FPP").enabled, Find<score>("Score").enabled, Find<time>("Time").enabled,
			Find<KGFMapSystem>("KGFMapSystem").enabled, Find<PictureHit>("PictureHit").enabled };
	}

	[Theory]
	[InlineData(1)]
	[InlineData(7)]
	public void PauseFreezesPlayAndEachButtonLeavesIt(int level)
	{
		Load(level);
		GoogleMobileAdsDemoScript ads = Find<GoogleMobileAdsDemoScript>("Pause");
		// The pause button has empty text; pausing stops time, turns off all five scripts and
		// shows a banner and one interstitial, and Resume undoes all of it.
		TapButton("");
		Assert.Equal(0f, Time.timeScale);
		Assert.All(Switches(), on => Assert.False(on));
		Assert.True(IsDrawn(" Paused ") && IsDrawn(" Resume ") && IsDrawn(" Restart ") && IsDrawn(" Menu "));
		Assert.True(ads.bannerShown);
		Assert.Equal(1, ads.interstitialsShown);

		TapButton(" Resume ");
		Assert.Equal(1f, Time.timeScale);
		Assert.All(Switches(), on => Assert.True(on));
		Assert.False(ads.bannerShown);

		// The ads come once per scene load, not at the second pause.
		TapButton("");
		Assert.False(ads.bannerShown);
		Assert.Equal(1, ads.interstitialsShown);

		GameObject oldScore = GameObject.Find("Score");
		// Restart reloads the same level, shown by a new Score object, at normal speed.
		TapButton(" Restart ");
		Assert.Equal(level, Application.loadedLevel);
		Assert.NotSame(oldScore, GameObject.Find("Score"));
		Assert.Equal(1f, Time.timeScale);

		// One more frame draws the reloaded scene, so its pause button is among the drawn controls
		// to tap.
		Engine.Frame(Program.Step);
		TapButton("");
		TapButton(" Menu ");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void BackKeyAsksToQuitAndNoUnfreezes()
	{
		Load(1);
		Program.Execute("key Escape");
		// The back key stops time and turns off every switch but the fourth, the map system; No
		// restores them all.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(new[] { false, false, false, true, false }, Switches());
		Assert.True(IsDrawn("Are you sure you \n want to Quit ? ") && IsDrawn(" Yes ") && IsDrawn(" No "));

		TapButton(" No ");
		Assert.Equal(1f, Time.timeScale);
		Assert.All(Switches(), on => Assert.True(on));
		Assert.False(Engine.QuitRequested);

		Program.Execute("key Escape");
		TapButton(" Yes ");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void PlayerDiesAtZeroAndTheGameEndsThreeSecondsLater()
	{
		// end2.isOver is static, so it is cleared before loading for the later false check to mean
		// something.
		end2.isOver = false;
		Load(1);
		Health health = Find<Health>("Player");
		// 30 damage from 120 leaves 90, and the health bar's width equals health.
		health.TakeDamage(30);
		Assert.Equal(90, Health.currentHealth);
		Assert.Equal(90f, health.healthBar.sizeDelta.x);
		Assert.False(Health.PlayerDead);

		// Five hits of 90 stop health at 0, not below, set the dead flag and animation, and leave
		// three Effect clones.
		for (int hit = 0; hit < 5; hit++)
		{
			health.TakeDamage(90);
		}
		Assert.Equal(0, Health.currentHealth);
		Assert.True(Health.PlayerDead);
		Assert.True(Find<Animator>("Player").GetBool("Isdead"));
		Assert.Equal(3, Engine.Objects.Count(o => o.name == "Effect(Clone)"));

		// The game ends between 2.8 and 3.2 s after death.
		Wait(2.8f);
		Assert.False(end2.isOver);
		Wait(0.4f);
		Assert.True(end2.isOver);
	}

	[Fact]
	public void BlipsFollowTheirObjectsOnTheTurnedMap()
	{
		Load(1);
		Program.Execute("move Player 0 0 90");
		Program.Execute("spawn Near Enemy 3 0");
		Program.Execute("move Near 3 0 30");
		Program.Execute("spawn Far Enemy 0 -50");
		Wait(0.1f);

		// With the player facing +x, an object 3 to its right is 3 ahead: up the map, times 10.
		Transform near = GameObject.Find("Near-blip").transform;
		Assert.Equal(0f, near.localPosition.x, 3);
		Assert.Equal(30f, near.localPosition.y, 3);
		// The blip's z angle of 60 is the player's yaw of 90 less the object's 30.
		Assert.Equal(60f, near.localEulerAngles.z, 3);
		// 50 behind the player's left would be 500 out: held at the 200x200 frame's edge.
		Transform far = GameObject.Find("Far-blip").transform;
		Assert.Equal(100f, far.localPosition.x, 3);
		Assert.Equal(0f, far.localPosition.y, 3);

		Object.Destroy(GameObject.Find("Near"));
		Wait(0.1f);
		// A blip is gone within a tenth of a second of its object.
		Assert.Null(GameObject.Find("Near-blip"));
		Assert.NotNull(GameObject.Find("Far-blip"));
	}

	[Fact]
	public void ShellCasingMovesFourFramesThenGoesThreeSecondsLater()
	{
		Load(1);
		GameObject shell = Scenes.Spawn("Shell", "Untagged", 0, 0, "NewShells");
		Engine.Frame(Program.Step);
		// Positions are per-frame steps divided by 30, a 1/30 s frame; by the fifth frame y has
		// taken four steps and x three, and the shell is destroyed between 2.9 and 3.1 s.
		Assert.Equal(4.35f / 30f, shell.transform.position.y, 4);
		for (int frame = 2; frame <= 5; frame++)
		{
			Engine.Frame(Program.Step);
		}
		Assert.Equal((7.35f + 9.8f + 12.2f) / 30f, shell.transform.position.x, 4);
		Assert.Equal((4.35f + 5.75f + 7.8f + 9.6f) / 30f, shell.transform.position.y, 4);
		Wait(2.9f);
		Assert.True(shell != null);
		Wait(0.2f);
		Assert.True(shell == null);
	}

	[Fact]
	public void LaserLineHidesInFirstPerson()
	{
		Load(1);
		LineRenderer line = Scenes.Spawn("Robot", "Enemy", 0, 0, "LineRendereHiderRobot").GetComponent<LineRenderer>();
		// First person hides the line even with Istps also true, and clearing Isfps shows it
		// again.
		Program.Execute("set CameraButton CameraButton Isfps true");
		Program.Execute("set CameraButton CameraButton Istps true");
		Engine.Frame(Program.Step);
		Assert.False(line.enabled);
		Program.Execute("set CameraButton CameraButton Isfps false");
		Engine.Frame(Program.Step);
		Assert.True(line.enabled);
	}

	[Fact]
	public void HitDisplayFindsThePlayerAndClearsTheHitFlag()
	{
		// The static flag is set before loading to show that the load clears it; PictureHit's hit
		// then holds the Player object.
		destoryBullet.ishit = true;
		Load(1);
		Assert.False(destoryBullet.ishit);
		Assert.Same(GameObject.Find("Player"), Find<PictureHit>("PictureHit").hit);
	}
}
