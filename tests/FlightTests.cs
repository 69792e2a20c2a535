/*
 * Drives flight level 4 through Host commands and checks the plane, cameras and HUD that the game
 * scripts leave behind. Each test starts with MenuTests.Play, which resets the shared static
 * input, time and platform state and captures the log before the level starts. Further Host.Run
 * commands (tap, press, release, click, tilt, wait) follow, and state is read back through objects
 * found by name or tag. Angles and speeds that build up over time are compared with Near, a
 * symmetric tolerance, rather than exact equality.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Vehicles.Aeroplane;
using Xunit;
using static MenuTests;

/// <summary>The flight levels (4 and 5), played through the start's commands.</summary>
public class FlightTests
{
	/// <summary>
	/// Looked up by tag on every access, so after each Play it returns the freshly started level's
	/// plane, not one held from an earlier test.
	/// </summary>
	static GameObject Plane { get { return GameObject.FindWithTag("Plane"); } }
	static PlaneControl Control { get { return Plane.GetComponent<PlaneControl>(); } }

	/// <summary>
	/// Inclusive band: with the default 0.5, an expected 10 accepts anything from 9.5 to 10.5.
	/// </summary>
	static void Near(float expected, float actual, float within = 0.5f) { Assert.InRange(actual, expected - within, expected + within); }

	[Fact]
	public void TakeOffHandsTheFlightToTheAeroplaneScripts()
	{
		Play(4, "wait 1");
		// Before take-off the plane rests exactly at its start position.
		Assert.Equal(new Vector3(0, 50, 0), Plane.transform.position);
		Host.Run("tap btnFly");
		Assert.Equal("forward1", Obj("btnFly").GetComponent<SpriteRenderer>().sprite.name);
		Rigidbody body = Plane.GetComponent<Rigidbody>();
		Assert.False(body.isKinematic);
		// After the tap, physics takes over with height locked, so the later tilt changes only the
		// horizontal position.
		Assert.Equal(RigidbodyConstraints.FreezePositionY, body.constraints);
		Assert.True(Plane.GetComponent<AeroplaneController>().enabled && Plane.GetComponent<AeroplaneUserControl2Axis>().enabled);
		Assert.True(Control.enabled);
		Host.Run("wait 0.02");
		// A short wait is enough for the control script and the thumb collider to turn themselves
		// off.
		Assert.False(Control.enabled || Obj("thumb").GetComponent<BoxCollider>().enabled);
		Host.Run("tilt 0 -0.2");
		Host.Run("wait 2");
		// Exact equality holds because FreezePositionY keeps y at 50 while tilted.
		Assert.Equal(50, Plane.transform.position.y);
		Assert.InRange(Plane.transform.position.z, 60, 90);
		Host.Run("tilt 0 0");
		Host.Run("wait 3");
		// Only after the tilt returns to zero and time passes is the height lock lifted.
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
		Assert.False(Obj("canvas").activeSelf);
		Host.Run("wait 6");
		Assert.True(Obj("canvas").activeSelf);
		// Final speed is the pause menu's speed setting plus a fixed 60.
		Assert.Equal(paused.instance.speedp + 60, Control.speed);
	}

	[Fact]
	public void ArrowSteeringPitchesTurnsAndSetsSpeed()
	{
		Play(4, "tap btnFly", "wait 0.1", "click Camera arow", "press btnUp", "wait 1");
		// Euler angles read back in 0..360, so a negative pitch of 61 * 0.09 = 5.49 degrees shows
		// as 354.51.
		Near(360 - 61 * 0.09f, Plane.transform.eulerAngles.x);
		Assert.Equal(10, Control.speed);
		Host.Run("release");
		Host.Run("wait 0.5");
		// Releasing recovers 31 * 0.05 = 1.55 degrees, so the expected reading is 354.51 + 1.55 =
		// 356.06.
		Near(360 - 61 * 0.09f + 31 * 0.05f, Plane.transform.eulerAngles.x);
		Host.Run("press btnDown");
		Host.Run("wait 1.5");
		Assert.InRange(Control.speed, 10.5f, 15);
		Host.Run("release");
		Host.Run("wait 1");
		Near(80, Control.speed, 1);
		Host.Run("tap btnBreak");
		Assert.False(Control.isFly);
		// Braking ends flight and drops speed by 2 * 4.5 = 9, from about 80 to about 71.
		Near(80 - 2 * 4.5f, Control.speed, 1);
		Host.Run("press joystick 25 0");
		Host.Run("wait 1");
		Host.Run("release");
		Near(30.5f, Plane.transform.eulerAngles.y, 1);
		Host.Run("press joystick -25 0");
		Host.Run("wait 1");
		// LerpAngle with t = 1 returns the angle mapped into -180..180, so a reading such as 359.5
		// becomes -0.5 and the near-zero check works on either side of north.
		Near(0, Mathf.LerpAngle(0, Plane.transform.eulerAngles.y, 1), 1);
		Host.Run("press btnLeft");
		// Pressing a side button sets its own turn flag and clears isTurn; release reverses both.
		Assert.True(Control.isLeftTurn && !Control.isTurn);
		Host.Run("release");
		Assert.True(Control.isTurn && !Control.isLeftTurn);
		Host.Run("press btnRight");
		Assert.True(Control.isRightTurn && !Control.isTurn);
		Host.Run("release");
		Assert.True(Control.isTurn && !Control.isRightTurn);
	}

	[Fact]
	public void TouchesOnlyBeginPressesOnTheButtons()
	{
		Play(4, "touch btnDown");
		Assert.True(Control.isDown && !Control.isUp && !Control.isStright);
		Host.Run("wait 0.1");
		Assert.True(Control.isDown);
		Host.Run("touch btnUp");
		Assert.True(Control.isUp && !Control.isDown);
		Host.Run("touch btnFly");
		Assert.True(Control.isFly);
		Assert.True(Plane.GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void ControlModesSwapScriptsAndButtons()
	{
		Play(4, "tap btnFly", "click Camera til");
		GameObject camera = Camera.main.gameObject;
		string[] arrowButtons = { "joystick", "button2", "btnUp", "btnDown", "hndl" };
		// Round 0 checks tilt mode and round 1 arrow mode; each round ends by clicking the arrow
		// button, which puts the second round into arrow mode.
		for (int round = 0; round < 2; round++)
		{
			bool arrow = round == 1;
			Assert.Equal(arrow, camera.GetComponent<SmoothFollow>().enabled && Control.enabled && Plane.GetComponent<Rigidbody>().isKinematic);
			Assert.Equal(!arrow, camera.GetComponent<aircraftcam>().enabled && Plane.GetComponent<AeroplaneController>().enabled && Plane.GetComponent<AeroplaneUserControl2Axis>().enabled);
			// Every arrow-mode button is shown exactly when arrow mode is on, while button1 shows
			// only in tilt mode.
			Assert.All(arrowButtons, name => Assert.Equal(arrow, Obj(name).activeSelf));
			Assert.Equal(!arrow, Obj("button1").activeSelf);
			Host.Run("click Camera arow");
		}
		Host.Run("click Camera til");
		Host.Run("tilt 1 0");
		Host.Run("wait 1");
		// Back in tilt mode, full sideways tilt for one second turns the heading by about 45
		// degrees.
		Near(45, Plane.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void SpeedViewAndPauseButtons()
	{
		Play(4, "tap btnFly", "wait 0.1", "click Camera arow", "click HUD speedupbtn");
		// speedp changes in steps of 20 (10, 30, 50), and each click swaps which speed buttons are
		// visible.
		Assert.Equal(10, paused.instance.speedp);
		Assert.True(Obj("btnup").activeSelf && !Obj("btndwn").activeSelf);
		Host.Run("wait 4.1");
		Near(70, Control.speed);
		Host.Run("click HUD speeddownbtn");
		Assert.Equal(30, paused.instance.speedp);
		Assert.True(!Obj("btnup").activeSelf && Obj("btn4x").activeSelf);
		Host.Run("click HUD btn4xx");
		Assert.Equal(50, paused.instance.speedp);
		Assert.True(Obj("btndwn").activeSelf && !Obj("btn4x").activeSelf);
		Host.Run("wait 4.1");
		Near(110, Control.speed);

		string[] inner = { "zoomout", "cop", "cam1" };
		Host.Run("click HUD innerview");
		Assert.All(inner, name => Assert.True(Obj(name).activeSelf));
		Assert.False(Obj("zoomin").activeSelf || Obj("hcam").activeSelf);
		// hcam appears with a delay: still hidden at 0.3 s after switching to inner view, visible
		// by 0.45 s.
		Host.Run("wait 0.3");
		Assert.False(Obj("hcam").activeSelf);
		Host.Run("wait 0.15");
		Assert.True(Obj("hcam").activeSelf);
		Host.Run("click HUD outview");
		Assert.All(inner, name => Assert.False(Obj(name).activeSelf));
		Assert.True(Obj("zoomin").activeSelf);
		Host.Run("tap btnPause");
		Assert.True(Obj("pause").activeSelf);
	}

	[Fact]
	public void ChaseCamerasFollowThePlane()
	{
		Play(4);
		Transform camera = Camera.main.transform;
		// Before take-off the main camera starts low, near 55 * 2 / 60 ≈ 1.83, and reaches 55 only
		// once it follows the flying plane.
		Near(55 * 2 / 60f, camera.position.y, 0.1f);
		Host.Run("tap btnFly");
		Host.Run("wait 0.1");
		Host.Run("click Camera arow");
		Host.Run("press joystick 25 0");
		Host.Run("wait 1");
		Host.Run("release");
		Host.Run("wait 3");
		// behind is the vector from camera to plane, so its direction is where the camera should
		// be looking.
		Vector3 plane = Plane.transform.position, behind = plane - camera.position;
		double heading = Plane.transform.eulerAngles.y * Math.PI / 180;
		Near(55, camera.position.y);
		// The chase camera sits 10 units behind along the heading: for a heading of 90 degrees,
		// behind is (10, 0, 0).
		Near(10 * (float)Math.Sin(heading), behind.x, 0.1f);
		Near(10 * (float)Math.Cos(heading), behind.z, 0.1f);
		// camera.forward must match behind normalised, meaning the camera looks straight at the
		// plane.
		Near(0, (camera.forward - behind * (1 / (float)Math.Sqrt(behind.sqrMagnitude))).sqrMagnitude, 0.001f);
		Host.Run("click Camera til");
		Host.Run("tilt 0 -1");
		Host.Run("wait 0.5");
		// In tilt mode the other camera holds 10 units behind the plane's forward and 5 units
		// above it.
		Vector3 expected = Plane.transform.position - Plane.transform.forward * 10 + Vector3.up * 5;
		Near(0, (camera.position - expected).sqrMagnitude, 0.001f);
	}

	[Fact]
	public void RotorsSpinAndTheTiltMovesItsObject()
	{
		Play(4);
		Assert.Equal(10, Obj("rotor").transform.eulerAngles.y);
		// 345 is -15 degrees as read back in 0..360.
		Assert.Equal(345, Obj("rotor1").transform.eulerAngles.y);
		Host.Run("tilt 0.3 0");
		Host.Run("wait 1");
		Near(153, Obj("Mover").transform.position.x, 0.1f);
		// After the second tilt, the Mover has moved on from x 153 to x 159 and reached z 108.
		Host.Run("tilt 3 4");
		Host.Run("wait 1");
		Vector3 moved = Obj("Mover").transform.position;
		Near(159, moved.x, 0.1f);
		Near(108, moved.z, 0.1f);
	}
}
