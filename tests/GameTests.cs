using System.Linq;
using UnityEngine;
using Xunit;

// One class: Time, Input and the scripts' statics are shared.
public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every one of them.
	/// </summary>
	public GameTests()
	{
		Time.deltaTime = 0.1f;
		Input.values.Clear();
		groundtrigger.triggered = 0;
		Application.platform = RuntimePlatform.LinuxPlayer;
	}

	static moveairplanenosoftrotate StartedPlane()
	{
		var plane = new moveairplanenosoftrotate();
		plane.Start();
		return plane;
	}

	static void AssertVector(float x, float y, float z, Vector3 actual)
	{
		// The precision of 2 rounds both values to two decimals before comparing.
		Assert.Equal(x, actual.x, 2);
		Assert.Equal(y, actual.y, 2);
		Assert.Equal(z, actual.z, 2);
	}

	/// <summary>
	/// The inactive values are 0-based indexes, while level counts from 1.
	/// </summary>
	static bool[] StartLevel(int level, params int[] inactive)
	{
		GameObject[] environments = Enumerable.Range(0, 20).Select(i => new GameObject()).ToArray();
		foreach(int i in inactive)
			environments[i].SetActive(false);
		mainmenu.levelSelected = level;
		new startlevel { envornment = environments }.SendMessage("Start");
		return environments.Select(e => e.activeSelf).ToArray();
	}

	[Fact]
	public void LevelStartLeavesOnlyTheChosenEnvironmentActive()
	{
		// Level 3 should leave only index 2 active.
		Assert.Equal(Enumerable.Range(1, 20).Select(n => n == 3), StartLevel(3));
	}

	[Fact]
	public void LevelOutsideOneToTwentyLeavesEnvironmentsAsTheyWere()
	{
		// Index 4 is switched off first, so an unchanged array has every entry true except that
		// one.
		foreach(int level in new[] { 0, 21 })
			Assert.Equal(Enumerable.Range(0, 20).Select(i => i != 4), StartLevel(level, 4));
	}

	[Fact]
	public void PlayLoadsTheGameScene()
	{
		Application.loadedLevel = 0;
		new test().play();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void KeyboardFlightClimbsAtCruiseSpeed()
	{
		var plane = StartedPlane();
		plane.Update();
		plane.Update();
		// This is two steps of 0.1 s with no input held.
		AssertVector(0, 0.25f, 7.25f, plane.transform.position);
		Assert.Equal(725, plane.speed);
	}

	[Fact]
	public void StoredInputsSteerOnceGameoverIsSetOrOnAndroid()
	{
		Input.values["Vertical"] = 1;
		foreach(RuntimePlatform platform in new[] { RuntimePlatform.LinuxPlayer, RuntimePlatform.Android })
		{
			Application.platform = platform;
			var plane = StartedPlane();
			// Linux needs gameover set to 1 before the stored horInput and accInput steer, and
			// Android needs no such setting. Both cases should give a yaw of 10, a roll of 355 and
			// a speed of 749.
			plane.gameover = platform == RuntimePlatform.Android ? 0 : 1;
			plane.horInput = 1;
			plane.accInput = 1;
			plane.Update();
			AssertVector(0, 10, 355, plane.transform.eulerAngles);
			Assert.Equal(749, plane.speed, 2);
		}
	}

	[Fact]
	public void GroundContactStopsPitchAndRollAndKeepsUpliftUntilExit()
	{
		var plane = StartedPlane();
		var ground = new groundtrigger();
		Input.values["Vertical"] = 1;
		Input.values["Horizontal"] = 1;
		plane.speed = 600;
		// While touching the ground, Vertical and Horizontal still turn the yaw to 10 but leave
		// pitch and roll at 0, and uplift stays 0.
		ground.OnTriggerEnter(new Collider());
		Assert.Equal(1, groundtrigger.triggered);
		plane.Update();
		AssertVector(0, 10, 0, plane.transform.eulerAngles);
		Assert.Equal(0, plane.uplift);

		ground.OnTriggerExit(new Collider());
		Assert.Equal(0, groundtrigger.triggered);
		plane.Update();
		Assert.True(plane.uplift < 0);
		Assert.NotEqual(0, plane.transform.eulerAngles.x);
	}

	[Fact]
	public void ClimbInputIsIgnoredFromHeight215()
	{
		Input.values["Vertical"] = -1;
		// At 214 the climb input gives a pitch of 350, which is -10 wrapped into [0, 360).
		foreach((float height, float pitch) in new[] { (215f, 0f), (214f, 350f) })
		{
			var plane = StartedPlane();
			plane.transform.position = new Vector3(0, height, 0);
			plane.Update();
			Assert.Equal(pitch, plane.transform.eulerAngles.x, 2);
		}
	}

	[Fact]
	public void RollAndPitchLevelThemselvesWithNoKeyHeld()
	{
		var plane = StartedPlane();
		// Each step of 0.1 s takes 5 degrees off the roll (20 to 15) and off the pitch (10 to 5).
		plane.transform.eulerAngles = new Vector3(0, 0, 20);
		plane.Update();
		AssertVector(0, 0, 15, plane.transform.eulerAngles);
		plane.transform.eulerAngles = new Vector3(10, 0, 0);
		plane.Update();
		AssertVector(5, 0, 0, plane.transform.eulerAngles);
	}

	[Fact]
	public void HoldingFire1RaisesSpeedToAbout800()
	{
		Input.values["Fire1"] = 1;
		var plane = StartedPlane();
		// Twenty frames of 0.1 s make two simulated seconds.
		for(int frame = 0; frame < 20; frame++)
			plane.Update();
		Assert.InRange(plane.speed, 800, 810);
	}

	[Fact]
	public void CameraFollowsBehindAndAboveItsTarget()
	{
		Time.deltaTime = 1;
		var plane = new moveairplanenosoftrotate();
		plane.transform.eulerAngles = new Vector3(0, 90, 0);
		var camera = new SmoothFollow { target = plane.transform };
		camera.LateUpdate();
		// The camera sits 10 behind the plane's heading along -x and 5 above it. LookAt then
		// points it down at the plane by asin(5 / sqrt(125)) ≈ 26.57 degrees, with a yaw of 90.
		AssertVector(-10, 5, 0, camera.transform.position);
		Assert.Equal(26.57, camera.transform.eulerAngles.x, 2);
		Assert.Equal(90, camera.transform.eulerAngles.y, 2);

		var idle = new SmoothFollow();
		// With no target set, LateUpdate leaves the camera at the origin.
		idle.LateUpdate();
		AssertVector(0, 0, 0, idle.transform.position);
	}
}
