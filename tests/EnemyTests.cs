/*
 * Checks enemy and allied unit scripts over simulated time. Each test loads a level, places the
 * player and targets with text commands and spawns a unit carrying the named scripts. It then
 * advances with Wait or single frames and asserts on position, animation, health, bullets and
 * score. The helpers read live engine state: Bullets lists fired copies, Firing reads a unit's
 * isfiring field by reflection, and Near compares vectors axis by axis. Moving the player to z
 * -100 or to (500, 500) keeps it away from units when a test is not about attacking it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : Host
{
	/// <summary>
	/// Matches the exact name Bullet(Clone), so only spawned copies count and an object named plain
	/// Bullet does not.
	/// </summary>
	static GameObject[] Bullets()
	{
		return Engine.Objects.Where(o => o.name == "Bullet(Clone)").ToArray();
	}

	/// <summary>
	/// Picks the one component whose type name equals the string; Single throws when there are none
	/// or several, and the read fails unless that type has a public bool field isfiring.
	/// </summary>
	static bool Firing(GameObject unit, string type)
	{
		Component c = unit.GetComponents<Component>().Single(k => k.GetType().Name == type);
		return (bool)c.GetType().GetField("isfiring").GetValue(c);
	}

	/// <summary>
	/// Each axis goes through xUnit's precision overload, which rounds both values to the given
	/// number of decimals, so 2 digits accepts 1.499 against 1.5 but not 1.49.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, int digits)
	{
		Assert.Equal(expected.x, actual.x, digits);
		Assert.Equal(expected.y, actual.y, digits);
		Assert.Equal(expected.z, actual.z, digits);
	}

	/// <summary>
	/// Divides by the length, so (3, 0, 4) of length 5 becomes (0.6, 0, 0.8); a zero vector would
	/// give non-finite components.
	/// </summary>
	static Vector3 Unit(Vector3 v)
	{
		return v * (1f / Vector3.Distance(v, new Vector3(0, 0, 0)));
	}

	[Fact]
	public void SoldierPatrolsThenRunsAtThePlayerFiringAndDiesToTwoRockets()
	{
		Load(1);
		Program.Execute("move Player 0 -100");
		GameObject soldier = Scenes.Spawn("Soldier", "Enemy", 0, 0, "LevelOneEnemy", "LevelOneEnemyBehaviour");
		// One second of patrol from the origin should end at (1.5, 0, 0), a speed of 1.5 a second
		// along x.
		Wait(1);
		Near(new Vector3(1.5f, 0, 0), soldier.transform.position, 2);
		// Placed just short of x 20, it reaches move point 2 within a tenth of a second and heads
		// off toward +z.
		Program.Execute("move Soldier 19 0");
		Wait(0.1f);
		Assert.Equal(2, soldier.GetComponent<LevelOneEnemyBehaviour>().movepoint);
		Assert.True(soldier.transform.position.z > 0);

		// Bringing the player to z 20 starts the chase: no shot by 0.9 s, one by 1.1 s costing the
		// player one health, with velocity 30 along the line to the player.
		Program.Execute("move Player 0 20");
		Vector3 from = soldier.transform.position;
		Wait(0.9f);
		Assert.Empty(Bullets());
		Assert.Equal(120, Health.currentHealth);
		Wait(0.2f);
		Assert.Equal(119, Health.currentHealth);
		Vector3 toPlayer = GameObject.Find("Player").transform.position - soldier.transform.position;
		Near(Unit(toPlayer) * 30, Assert.Single(Bullets()).GetComponent<Rigidbody>().velocity, 2);
		// 1.65 over the 1.1 s is the same 1.5 a second, so the soldier keeps running while it
		// fires.
		Assert.Equal(1.65f, Vector3.Distance(from, soldier.transform.position), 2);
		// A second bullet and a second point of damage one second later show it fires once a
		// second.
		Wait(1);
		Assert.Equal(2, Bullets().Length);
		Assert.Equal(118, Health.currentHealth);

		score score = Find<score>("Score");
		// Two rockets at 50 each take its 100 health to zero; the body stays where it fell, is
		// destroyed between 0.8 and 1.2 s, and adds 100 to the score and one to the kill count.
		Program.Execute("move Player 0 -100");
		Program.Execute("hit Soldier Rocket");
		Program.Execute("hit Soldier Rocket");
		Vector3 dead = soldier.transform.position;
		Wait(0.8f);
		Near(dead, soldier.transform.position, 3);
		Assert.True(soldier != null);
		Wait(0.4f);
		Assert.True(soldier == null);
		Assert.Equal(100, score.GameScore);
		Assert.Equal(1, score.count);
	}

	[Fact]
	public void SoldierHitsTakeOneFiftyAndFourUntilThePlayerIsDead()
	{
		Load(1);
		Program.Execute("move Player 0 -100");
		LevelOneEnemy soldier = Scenes.Spawn("Soldier", "Enemy", 0, 0, "LevelOneEnemy", "LevelOneEnemyBehaviour").GetComponent<LevelOneEnemy>();
		Engine.Frame(Program.Step);
		// Damage per hit is Bullet 1, PlayerBullet 4, Rocket 50 and Stone none, and the health
		// bar's width tracks health.
		Program.Execute("hit Soldier Bullet");
		Assert.Equal(99, soldier.currentHealth);
		Program.Execute("hit Soldier PlayerBullet");
		Assert.Equal(95, soldier.currentHealth);
		Program.Execute("hit Soldier Rocket");
		Assert.Equal(45, soldier.currentHealth);
		Assert.Equal(45f, soldier.healthBar.sizeDelta.x);
		Program.Execute("hit Soldier Stone");
		Assert.Equal(45, soldier.currentHealth);
		// PlayerDead is a static flag set directly here; with it true, the rocket that took 50
		// before leaves health at 45.
		Health.PlayerDead = true;
		Program.Execute("hit Soldier Rocket");
		Assert.Equal(45, soldier.currentHealth);
	}

	[Theory]
	[InlineData("Level3EnemyBehaviour", "Level3EnemyHealth", "Run", "Death_3")]
	[InlineData("Level5enemyBehaviour", "Level3EnemyHealth", "Charge_Hit", "Death_1")]
	[InlineData("Level5LastEnemyBehav", "Level5enemyHealth", "Walk", "Death")]
	public void MeleeRobotRunsAtThePlayerStrikesOnceASecondAndStopsWhenDead(string behaviour, string health, string run, string death)
	{
		Load(1);
		// Each behaviour and health pair runs from z 20 toward the player at 2 a second, z 19
		// after 0.5 s, with its own run clip, and the player is not hurt yet.
		GameObject robot = Scenes.Spawn("Robot", "Enemy", 0, 20, behaviour, health);
		Wait(0.5f);
		Near(new Vector3(0, 0, 19), robot.transform.position, 2);
		Assert.True(robot.GetComponent<Animation>().IsPlaying(run));
		Assert.Equal(120, Health.currentHealth);

		// At z 4 it switches to Attack_1, and the first strike lands between 0.9 and 1.1 s for one
		// health.
		Program.Execute("move Robot 0 4");
		Wait(0.9f);
		Assert.True(robot.GetComponent<Animation>().IsPlaying("Attack_1"));
		Assert.Equal(120, Health.currentHealth);
		Wait(0.2f);
		Assert.Equal(119, Health.currentHealth);

		// Moved back to z 20 and shot twelve times, it stays at z 20 and plays the death clip
		// given for its variant.
		Program.Execute("move Robot 0 20");
		for (int hit = 1; hit <= 12; hit++)
		{
			Program.Execute("hit Robot Bullet");
		}
		Wait(0.5f);
		Near(new Vector3(0, 0, 20), robot.transform.position, 3);
		Assert.True(robot.GetComponent<Animation>().IsPlaying(death));
	}

	[Theory]
	[InlineData(6, "Death_2")]
	[InlineData(2, "Death_1")]
	public void Level3RobotDiesFromOneBulletAndScoresOnce(int level, string death)
	{
		// On levels 6 and 2 one bullet takes the robot to 0 health and starts a level-specific
		// death clip; the second bullet adds no second score, and the body goes between 0.8 and
		// 1.2 s.
		Load(level);
		Program.Execute("move Player 0 -100");
		GameObject robot = Scenes.Spawn("Robot", "Enemy", 0, 0, "Level3EnemyBehaviour", "Level3EnemyHealth");
		Engine.Frame(Program.Step);
		Program.Execute("hit Robot Bullet");
		Assert.Equal(0, robot.GetComponent<Level3EnemyHealth>().currentHealth);
		Assert.True(robot.GetComponent<Animation>().IsPlaying(death));
		Program.Execute("hit Robot Bullet");
		Wait(0.8f);
		Assert.True(robot != null);
		Wait(0.4f);
		Assert.True(robot == null);
		Assert.Equal(100, Find<score>("Score").GameScore);
		Assert.Equal(1, Find<score>("Score").count);
	}

	[Fact]
	public void Level5RobotTakesEightABulletAndDiesAtTheTwelfth()
	{
		Load(1);
		Program.Execute("move Player 0 -100");
		GameObject robot = Scenes.Spawn("Robot", "Enemy", 0, 0, "Level5LastEnemyBehav", "Level5enemyHealth");
		Level5enemyHealth health = robot.GetComponent<Level5enemyHealth>();
		Engine.Frame(Program.Step);
		// Eleven bullets at 8 each take 100 down to 12, yet destroyOnDeath is set only by the
		// twelfth, and the robot is gone 1.2 s later with 100 points.
		for (int hit = 1; hit <= 11; hit++)
		{
			Program.Execute("hit Robot Bullet");
		}
		Engine.Frame(Program.Step);
		Assert.Equal(12, health.currentHealth);
		Assert.False(health.destroyOnDeath);
		Program.Execute("hit Robot Bullet");
		Assert.True(health.destroyOnDeath);
		Wait(1.2f);
		Assert.True(robot == null);
		Assert.Equal(100, Find<score>("Score").GameScore);
	}

	[Theory]
	[InlineData("LT_JET", "LT_JETShoot", "Legs_LtPlayer", 1f, 100)]
	[InlineData("Legs_LT", "Legs_LTShoot", "Legs_Heavy_lvl1 (2)", 1f, 100)]
	[InlineData("Legs_LTMed", "Legs_LTMedShoot", "Med_Shield_Upgrade", 1f, 100)]
	[InlineData("Legs_Med", "Legs_MedShoot", "Team (1)", 1f, 100)]
	[InlineData("Legs_Lt10", "Legs_10Shoot", "Lt_Jet (1)", 1f, 100)]
	[InlineData("Legs2_letMed_behaviour", "Legs2_letMed_Shoot", "Med_Shield_Upgrade (2)", 1.1f, 100)]
	[InlineData("Lt2_jet_behaviour", "Lt2_jet_Shoot", "Legs_Lt", 1.1f, 100)]
	[InlineData("Med_shield_Behaviour", "Med_shield_Shoot", "Legs_LtMed", 1.1f, 100)]
	[InlineData("Med_shield2_bahaviour", "Med_shield2_Shoot", "Legs_Heavy_lvl3", 1.1f, 100)]
	[InlineData("Med3_Shield_behaviour", "Med3_Shield_Shoot", "Legs_LtMed (1)", 1.1f, 100)]
	[InlineData("Level3Robot4", "Level3Robot4Shoot", "Legs_Heavy_lvl1 (1)", 1f, 100)]
	[InlineData("LeveltwoEnemy3", "LeveltwoEnemy3Shoot", "Med_Shield_Upgrade (1)", 1f, 100)]
	[InlineData("Level17", "Level17Shoot", "Lt_Jet", 1.1f, 100)]
	[InlineData("Level18", "Level18Shoot", "Team", 1f, 0)]
	public void RangedUnitPatrolsThenStopsFacesFiresAndDies(string behaviour, string shoot, string target, float refire, int points)
	{
		// With its target 100 away the unit patrols at 3 a second. At distance 50 it stops, idles,
		// faces the target and fires its first shot between 3.9 and 4.1 s, then one every refire
		// seconds, while a unit of the same kind far off keeps patrolling.
		Load(1);
		Program.Execute("move Player 500 500");
		GameObject unit = Scenes.Spawn("Unit", "Team", 0, 0, behaviour, shoot);
		GameObject aim = Scenes.Spawn(target, "Untagged", 0, 100);
		// A second unit of the kind, far from the target, goes on patrolling on its own.
		GameObject far = Scenes.Spawn("Far", "Team", -300, 0, behaviour, shoot);
		Wait(1);
		Animator anim = unit.GetComponent<Animator>();
		Assert.True(anim.GetBool("IsWalking"));
		Near(new Vector3(3, 0, 0), unit.transform.position, 2);
		Assert.False(Firing(unit, behaviour));

		Vector3 stop = unit.transform.position;
		// The offset (30, 0, 40) is 50 away, which gives facing (0.6, 0, 0.8) and, by the distance
		// bands tested below, a bullet speed of 248.
		aim.transform.position = stop + new Vector3(30, 0, 40);
		Wait(3.9f);
		Assert.True(anim.GetBool("Isidle"));
		Assert.True(Firing(unit, behaviour));
		Assert.True(far.GetComponent<Animator>().GetBool("IsWalking"));
		Assert.False(Firing(far, behaviour));
		Near(stop, unit.transform.position, 4);
		Near(new Vector3(0.6f, 0, 0.8f), unit.transform.forward, 3);
		Assert.Empty(Bullets());
		Wait(0.2f);
		Near(new Vector3(0.6f, 0, 0.8f) * 248, Assert.Single(Bullets()).GetComponent<Rigidbody>().velocity, 2);
		// The second shot must not come in the next refire - 0.2 s but must come within 0.4 s
		// after that, about refire after the first.
		Wait(refire - 0.2f);
		Assert.Single(Bullets());
		Wait(0.4f);
		Assert.Equal(2, Bullets().Length);

		// Setting firstshoot to 1 on this unit's behaviour sends only it to Isdead; it is
		// destroyed between 1.3 and 1.6 s, while the far unit lives on.
		Program.Execute("set Unit " + behaviour + " firstshoot 1");
		Engine.Frame(Program.Step);
		Assert.True(anim.GetBool("Isdead"));
		Assert.False(far.GetComponent<Animator>().GetBool("Isdead"));
		Wait(1.3f);
		Assert.True(unit != null);
		Wait(0.3f);
		Assert.True(unit == null);
		Assert.True(far != null);
		Assert.Equal(points, Find<score>("Score").GameScore);
		// The kill count rises by one per 100 points, so Level18's 0 points also leave the count
		// at 0.
		Assert.Equal(points / 100, Find<score>("Score").count);
	}

	// LT_JET falls back to the object named Player, Legs_LT to the first object tagged Enemy.
	[Theory]
	[InlineData("LT_JET", "Legs_LtPlayer", "Player")]
	[InlineData("Legs_LT", "Legs_Heavy_lvl1 (2)", "Decoy")]
	public void RangedUnitPrefersItsNamedTargetToTheFallback(string behaviour, string target, string fallback)
	{
		Load(1);
		Program.Execute("move Player 500 500");
		Scenes.Spawn("Decoy", "Enemy", 500, 500);
		GameObject unit = Scenes.Spawn("Unit", "Team", 0, 0, behaviour);
		GameObject named = Scenes.Spawn(target, "Untagged", 0, 100);
		// With the named target 100 away and the fallback 50 away, the unit holds fire, and it
		// fires at the fallback only once the named target is destroyed.
		Program.Execute("move " + fallback + " 0 -50");
		Wait(0.1f);
		Assert.False(Firing(unit, behaviour));
		Object.Destroy(named);
		Wait(0.1f);
		Assert.True(Firing(unit, behaviour));
	}

	// With no named target and nothing tagged Enemy, these units patrol on.
	[Theory]
	[InlineData("Legs_LT")]
	[InlineData("Legs_LTMed")]
	[InlineData("Legs2_letMed_behaviour")]
	[InlineData("Level3Robot4")]
	[InlineData("LeveltwoEnemy3")]
	[InlineData("Level17")]
	[InlineData("Level18")]
	public void RangedUnitWithNoTargetLeftPatrols(string behaviour)
	{
		Load(1);
		GameObject unit = Scenes.Spawn("Unit", "Team", 0, 0, behaviour);
		Wait(1);
		Assert.False(Firing(unit, behaviour));
		Near(new Vector3(3, 0, 0), unit.transform.position, 2);
	}

	/// <summary>
	/// Bullet speed against target distance: 210 from 0.5 to 25, 225 at 30, 248 from 40 to 60 and
	/// 255 at 70, with band edges somewhere between these points; one frame is enough to set it.
	/// </summary>
	[Theory]
	[InlineData(0.5f, 210f)]
	[InlineData(25f, 210f)]
	[InlineData(30f, 225f)]
	[InlineData(40f, 248f)]
	[InlineData(60f, 248f)]
	[InlineData(70f, 255f)]
	public void TurretSpeedFollowsTheBandOfTheDistance(float distance, float speed)
	{
		Load(1);
		Program.Execute("move Player 500 500");
		LT_JETShoot turret = Scenes.Spawn("Unit", "Team", 0, 0, "LT_JET", "LT_JETShoot").GetComponent<LT_JETShoot>();
		Scenes.Spawn("Legs_LtPlayer", "Untagged", 0, distance);
		Engine.Frame(Program.Step);
		Assert.Equal(speed, turret.speed);
	}

	[Fact]
	public void TurretTimerCarriesAcrossBandsAndPausesOutOfRange()
	{
		Load(1);
		Program.Execute("move Player 500 500");
		Scenes.Spawn("Unit", "Team", 0, 0, "LT_JET", "LT_JETShoot");
		Scenes.Spawn("Legs_LtPlayer", "Untagged", 0, 50);
		// The target is in range for 1.5 s, out of range at 100 for 1 s while the unit walks on (x
		// > 0), then in range at 30. After the unit is put back, 1.5 + 1 + 1.3 = 3.8 s in range
		// gives no shot and 4.2 s gives one, so the out-of-range second did not count. The shot
		// goes straight along z at the 30-band speed of 225.
		Wait(1.5f);
		Program.Execute("move Legs_LtPlayer 0 100");
		Wait(1);
		Program.Execute("move Legs_LtPlayer 0 30");
		Wait(1);
		Assert.True(GameObject.Find("Unit").transform.position.x > 0);
		Program.Execute("move Unit 0 0");
		Wait(1.3f);
		Assert.Empty(Bullets());
		Wait(0.4f);
		Assert.Equal(225f, Assert.Single(Bullets()).GetComponent<Rigidbody>().velocity.z, 2);
	}
}
