/*
 * Checks how flight levels 4 and 5 end: timer, landing, obstacle crashes, checkpoints and the
 * ship. Each test plays a level with take-off, tilt and wait commands, then checks which end
 * screens are active, the time scale, plane physics and logged lines. EndAds counts end-of-game
 * ads in a log to show that an ending fires once.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuTests;

/// <summary>How a flight level ends: timer, landing, obstacles, checkpoints and the ship.</summary>
public class OutcomeTests
{
	static GameObject Plane { get { return GameObject.FindWithTag("Plane"); } }
	/// <summary>
	/// One split piece more than matches, so subtracting 1 gives the number of end ads shown.
	/// </summary>
	static int EndAds(string log) { return log.Split("showAd gameplay-end-unit").Length - 1; }

	[Fact]
	public void TimerCountsDownPausesAndRunsOutOnce()
	{
		Play(4, "wait 1");
		TextMesh timer = Obj("timeTM").GetComponent<TextMesh>();
		Assert.Equal("368/370", timer.text);
		Host.Run("tap btnPause");
		Assert.Equal(0, Time.timeScale);
		Host.Run("wait 2");
		Assert.Equal("368/370", timer.text);
		// The extra second after the 410.5 s limit shows that the timeout stays handled once, with
		// a single end ad.
		string log = Play(5, "wait 410.5", "wait 1");
		Assert.True(Obj("timesUp").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, EndAds(log));
		Assert.Equal("0/410", Obj("timeTM").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void LandingCountsOnlyAfterThePlatformMark()
	{
		Play(4, "wait 0.1");
		PlaneControl control = Plane.GetComponent<PlaneControl>();
		// Entering the landing surface's trigger directly, before take-off, must not count as
		// success.
		Plane.SendMessage("OnTriggerEnter", Obj("polySurface57").GetComponent<Collider>());
		Host.Run("wait 2.5");
		Assert.False(Obj("success").activeSelf);
		Host.Run("tap btnFly");
		Host.Run("wait 4");
		Assert.Equal("green", Obj("polySurface1").GetComponent<Renderer>().material.mainTexture.name);
		Assert.True(control.isAchive);
		Assert.False(Obj("success").activeSelf);
		// Landing is logged and the plane stays dynamic; only after two more seconds does it
		// freeze and report success.
		string log = Play(4, "tap btnFly", "wait 8");
		Assert.Contains("Plane in PlateForm", log);
		Assert.False(Plane.GetComponent<Rigidbody>().isKinematic);
		Assert.DoesNotContain("Task Complete", log);
		Host.Run("wait 2");
		Assert.True(Plane.GetComponent<Rigidbody>().isKinematic);
		Assert.True(Obj("success").activeSelf);
		Assert.Contains("Task Complete", Log.ToString());
		Assert.Equal(1, EndAds(Log.ToString()));
	}

	[Fact]
	public void ObstaclesExplodeAndOnlyThePlaneCounts()
	{
		// Without take-off the plane reaches the cube obstacle but nothing explodes.
		string log = Play(4, "tilt 0 -1", "wait 3.5");
		Assert.Contains("enter in cubeMover", log);
		Assert.False(Obj("exp").activeSelf);
		log = Play(4, "tap btnFly", "tilt 1 0", "wait 2", "tilt 0 0", "wait 2.1");
		Assert.True(Obj("exp").activeSelf);
		Assert.False(Obj("gameOver").activeSelf);
		// Game over follows the explosion with a delay of between 0 and 0.7 s.
		Host.Run("wait 0.7");
		Assert.True(Obj("gameOver").activeSelf);
		Host.Run("wait 1");
		// This explosion is destroyed, so the name lookup finds nothing.
		Assert.Null(Obj("exp"));
		Play(4, "tap btnFly", "tilt -1 0", "wait 2", "tilt 0 0", "wait 2.1");
		GameObject explosion = Obj("exp1");
		Assert.True(explosion.activeSelf);
		Host.Run("wait 6.8");
		Assert.True(explosion.activeSelf);
		Host.Run("wait 0.3");
		Assert.False(explosion.activeSelf || Obj("gameOver").activeSelf);
		// exp1 is only deactivated, not destroyed: shortening its duration and reactivating it
		// makes the same instance switch off again within 1.6 s.
		explosion.GetComponent<ParticleSystem>().duration = 1;
		explosion.SetActive(true);
		Host.Run("wait 1.6");
		Assert.False(explosion.activeSelf);
		Assert.Same(explosion, Obj("exp1"));
	}

	[Fact]
	public void CheckpointsCountOnceEachThenSucceed()
	{
		Play(5, "tap btnFly", "wait 2");
		GameObject[] gates = { Obj("checkpoint1"), Obj("checkpoint2"), Obj("checkpoint3") };
		// Only the next gate is active; passing one turns off its collider and activates the
		// following one.
		Assert.Equal(new[] { true, false, false }, gates.Select(g => g.activeSelf));
		Host.Run("wait 1.5");
		Assert.Equal(1, CheckpointController.currentcheckpoint);
		Assert.False(gates[0].GetComponent<BoxCollider>().enabled);
		Assert.Equal(new[] { false, true, false }, gates.Select(g => g.activeSelf));
		Assert.False(Obj("success").activeSelf);
		Host.Run("wait 5");
		Assert.Equal(3, CheckpointController.currentcheckpoint);
		Assert.True(Obj("success").activeSelf);
		// totalcount ends at 2 although the checkpoint counter reaches 3.
		Assert.Equal(2, Plane.GetComponent<check>().totalcount);
	}

	[Fact]
	public void ShipPointWinsTheLevel()
	{
		Play(4, "tap btnFly", "tilt 1 0", "wait 4", "tilt 0 0", "wait 3");
		Assert.False(Obj("success").activeSelf);
		Host.Run("wait 1");
		Assert.True(Obj("success").activeSelf);
		// A ship win shows success yet leaves the global success flag false.
		Assert.False(GlobalScripts.Levelsuccesflag);
	}
}
