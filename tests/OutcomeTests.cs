using System.Linq;
using UnityEngine;
using Xunit;
using static MenuTests;

/// <summary>How a flight level ends: timer, landing, obstacles, checkpoints and the ship.</summary>
public class OutcomeTests
{
	static GameObject Plane { get { return GameObject.FindWithTag("Plane"); } }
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
		string log = Play(5, "wait 410.5", "wait 1");
		Assert.True(Obj("timesUp").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, EndAds(log));
		Assert.Equal("0/410", Obj("timeTM").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void LandingCountsOnlyAfterThePlatformMark()
	{
		PlaneControl control = null;
		string log = Play(4, "wait 0.1");
		control = Plane.GetComponent<PlaneControl>();
		Plane.SendMessage("OnTriggerEnter", Obj("polySurface57").GetComponent<Collider>());
		Host.Run("wait 2.5");
		Assert.False(Obj("success").activeSelf);
		Host.Run("tap btnFly");
		Host.Run("wait 4");
		Assert.Equal("green", Obj("polySurface1").GetComponent<Renderer>().material.mainTexture.name);
		Assert.True(control.isAchive);
		Assert.False(Obj("success").activeSelf);
		log = Play(4, "tap btnFly", "wait 8");
		Assert.Contains("Plane in PlateForm", log);
		Assert.False(Plane.GetComponent<Rigidbody>().isKinematic);
		Host.Run("wait 2");
		Assert.True(Plane.GetComponent<Rigidbody>().isKinematic);
		Assert.True(Obj("success").activeSelf);
	}
}
