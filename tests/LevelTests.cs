/*
 * Checks the in-level scripts one at a time. Each test builds only the objects a script reads,
 * wires its fields and sends it Unity messages through Send. It then asserts on transforms,
 * PlayerPrefs, MadLevel state, the loaded scene or the captured log. Taxi makes a car with a
 * controller and a set speed, so one helper gives both a standing and a moving taxi. Mission
 * starts a mission-complete panel for a chosen level argument.
 */
using System;
using MadLevelManager;
using ProgressBar;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// The speed runs along z; 0 reads as standing, and a magnitude of 0.1 or more reads as moving.
	/// </summary>
	static GameObject Taxi(float speed)
	{
		GameObject taxi = new GameObject("taxi");
		taxi.AddComponent<CarControllerV2>();
		taxi.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
		return taxi;
	}

	[Fact]
	public void LevelArgumentPlacesCustomerDestinationAndTaxi()
	{
		LevelManager level = Add<LevelManager>("level");
		level.musteri = new GameObject("m0");
		level.hedef = new GameObject("h0");
		level.taxi = Taxi(0);
		// Each marker sits at x = n and z = the length of its kind's name, so level10 gives a
		// customer at (10, 0, 7), a destination at (10, 0, 5) and a taxi at (10, 0, 4).
		for (int n = 1; n <= 11; n++)
			foreach (string kind in new[] { "musteri", "hedef", "taxi" })
				typeof(LevelManager).GetField("level" + n + "_" + kind).SetValue(level, At(kind + n, n, kind.Length));
		// Only the destination and the taxi get a turn, and the asserts check that both turns are
		// copied.
		level.level10_hedef.transform.eulerAngles = level.level10_taxi.transform.eulerAngles = new Vector3(0, 90, 0);
		MadLevel.arguments = "level10";
		Send(level, "Start");
		Assert.Equal(new Vector3(10, 0, 7), level.musteri.transform.position);
		Assert.Equal(new Vector3(10, 0, 5), level.hedef.transform.position);
		Assert.Equal(90, level.hedef.transform.eulerAngles.y);
		Assert.Equal(new Vector3(10, 0, 4), level.taxi.transform.position);
		Assert.Equal(90, level.taxi.transform.eulerAngles.y);
	}

	[Fact]
	public void SpawnsTheChosenCarAtTheSavedPoseWithItsControls()
	{
		PlayerSpawn spawn = Add<PlayerSpawn>("spawn");
		spawn.sahin = Taxi(0);
		spawn.audi = Taxi(0);
		spawn.doblo = Taxi(0);
		spawn.eldorado = Taxi(0);
		// Only doblo carries a TextMesh, so the clone's text shows which prototype was copied.
		spawn.doblo.AddComponent<TextMesh>().text = "doblo";
		spawn.gas = Add<GUITexture>("gas");
		spawn.brake = Add<GUITexture>("brake");
		spawn.left = Add<GUITexture>("left");
		spawn.right = Add<GUITexture>("right");
		spawn.handbrake = Add<GUITexture>("handbrake");
		// The saved pose leaves y, z and the other angles unset, and these read 0, so the clone
		// lands at (4, 0, 0) facing 90°.
		PlayerPrefs.SetString("car", "doblo");
		PlayerPrefs.SetFloat("playerspawnx", 4);
		PlayerPrefs.SetFloat("playereulery", 90);
		Send(spawn, "Start");
		GameObject car = GameObject.Find("taxi(Clone)");
		Assert.Equal("doblo", car.GetComponent<TextMesh>().text);
		Assert.Equal(new Vector3(4, 0, 0), car.transform.position);
		Assert.Equal(new Vector3(0, 90, 0), car.transform.eulerAngles);
		CarControllerV2 controller = car.GetComponent<CarControllerV2>();
		Assert.Equal(new[] { spawn.gas, spawn.brake, spawn.left, spawn.right, spawn.handbrake },
			new[] { controller.gasPedal, controller.brakePedal, controller.leftArrow, controller.rightArrow, controller.handBrakeGui });
	}

	[Theory]
	[InlineData("Direksiyon", true, false)]
	[InlineData("Ivme", false, true)]
	[InlineData("Yon", false, false)]
	public void SavedSteeringModeSetsTheController(string key, bool wheel, bool accelerometer)
	{
		MobileController mobile = Taxi(0).AddComponent<MobileController>();
		CarControllerV2 controller = mobile.GetComponent<CarControllerV2>();
		// Both flags start true, so each row shows the saved strings turning off the modes that
		// were not chosen.
		controller.steeringWheelControl = controller.useAccelerometerForSteer = true;
		foreach (string k in new[] { "Direksiyon", "Ivme", "Yon" })
			PlayerPrefs.SetString(k, k == key ? "true" : "false");
		Send(mobile, "Start");
		Assert.True(controller.mobileController);
		Assert.Equal(wheel, controller.steeringWheelControl);
		Assert.Equal(accelerometer, controller.useAccelerometerForSteer);
	}

	[Fact]
	public void NoSavedSteeringModeKeepsTheControllersOwn()
	{
		// With no steering key saved, both flags keep their values: the wheel stays true and the
		// accelerometer keeps its default false.
		MobileController mobile = Taxi(0).AddComponent<MobileController>();
		mobile.GetComponent<CarControllerV2>().steeringWheelControl = true;
		Send(mobile, "Start");
		Assert.True(mobile.GetComponent<CarControllerV2>().steeringWheelControl);
		Assert.False(mobile.GetComponent<CarControllerV2>().useAccelerometerForSteer);
	}

	[Fact]
	public void OnlyAStandingTaxiPicksTheCustomerUp()
	{
		MusteriSys customer = Add<MusteriSys>("m0");
		customer.human = customer.musteri = customer.gameObject;
		customer.hedef = new GameObject("h0");
		customer.hedef.SetActive(false);
		customer.taxi = Taxi(5);
		Send(customer, "Start");
		// A speed of 5 is not standing, so the first trigger leaves the customer shown.
		customer.gameObject.SendMessage("OnTriggerStay", customer.taxi.AddComponent<Collider>());
		Assert.True(customer.human.activeSelf);
		Assert.Equal("false", PlayerPrefs.GetString("musteriAlindi"));

		// 0.05 is below the 0.1 threshold, so this trigger picks the customer up.
		customer.taxi.GetComponent<Rigidbody>().velocity = new Vector3(0.05f, 0, 0);
		customer.gameObject.SendMessage("OnTriggerStay", customer.taxi.GetComponent<Collider>());
		Assert.False(customer.human.activeSelf);
		Assert.True(customer.hedef.activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString("musteriAlindi"));
	}

	[Fact]
	public void ArrowTurnsToTheCustomerThenToTheDestination()
	{
		NavigationArrow nav = Add<NavigationArrow>("nav");
		nav.arrow = new GameObject("arrow");
		// The first step runs while there is no m0 or h0 in the scene.
		Send(nav, "FixedUpdate");
		GameObject customer = At("m0", 10, 0);
		GameObject destination = At("h0", -10, 0);
		destination.SetActive(false);
		// A customer due east gives 90°; one step at deltaTime 0.02 turns 9°, a tenth of the angle
		// left, and the 200 steps below settle on 90°.
		Send(nav, "FixedUpdate");
		Assert.Equal(9, nav.arrow.transform.eulerAngles.y, 3);
		for (int i = 0; i < 200; i++)
			Send(nav, "FixedUpdate");
		Assert.Equal(90, nav.arrow.transform.eulerAngles.y, 1);
		customer.SetActive(false);
		destination.SetActive(true);
		for (int i = 0; i < 200; i++)
			Send(nav, "FixedUpdate");
		// A destination due west is -90°, compared through DeltaAngle because eulerAngles can come
		// out as 270.
		Assert.Equal(0, Mathf.DeltaAngle(nav.arrow.transform.eulerAngles.y, -90), 1);
	}

	MissionCompButtons Mission(string argument, int maxLevel)
	{
		// Set before Start, which reads the argument to decide whether Next is shown.
		MadLevel.arguments = argument;
		MissionCompButtons mission = Add<MissionCompButtons>("mission");
		mission.NextLevelBtn = new GameObject("next");
		mission.maxLevel = maxLevel;
		mission.levelSelectionScene = "LevelSelection";
		Send(mission, "Start");
		return mission;
	}

	/// <summary>
	/// level19 checks a two-digit number; every level loads the scene named level1 and is told
	/// apart only by the argument.
	/// </summary>
	[Theory]
	[InlineData("level1", "level2", "Level 2")]
	[InlineData("level19", "level20", "Level 20")]
	public void NextLevelUnlocksAndStartsIt(string level, string next, string unlocked)
	{
		MissionCompButtons mission = Mission(level, 27);
		Assert.True(mission.NextLevelBtn.activeSelf);
		mission.NextLevelButton();
		Assert.Equal(next, MadLevel.arguments);
		Assert.False(MadLevelProfile.IsLocked(unlocked));
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void LastLevelHidesNext()
	{
		Assert.False(Mission("level11", 11).NextLevelBtn.activeSelf);
	}

	[Fact]
	public void RepeatBackAndFlip()
	{
		GameObject taxi = Taxi(0);
		// Named like the spawned clone so that the flip button finds it.
		taxi.name = "taxi(Clone)";
		taxi.transform.position = new Vector3(1, 2, 3);
		taxi.transform.eulerAngles = new Vector3(90, 0, 30);
		MissionCompButtons mission = Mission("level3", 11);
		mission.flipCarButton();
		// Flipping clears the tilt to (0, 180, 0) and lifts the car by 5, from y 2 to 7.
		Assert.Equal(new Vector3(0, 180, 0), taxi.transform.eulerAngles);
		Assert.Equal(new Vector3(1, 7, 3), taxi.transform.position);

		mission.RepeatLevelButton();
		Assert.Equal("level3", MadLevel.arguments);
		// Repeat keeps the argument, and Level 4 is unlocked by now.
		Assert.False(MadLevelProfile.IsLocked("Level 4"));
		Assert.Equal("level1", Application.loadedLevelName);
		mission.LevelSelectionSceneButton();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// Leaves the level select so that the next assert checks the return button's own load.
		Application.LoadLevel("level1");
		mission.returnToLevelSelectionButton();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void CameraShakesWhileShakeLastsThenRests()
	{
		CameraShake shake = Add<CameraShake>("camera");
		shake.transform.localPosition = new Vector3(1, 2, 3);
		Send(shake, "Awake", "OnEnable");
		shake.shake = 1;
		// With shake 1 and deltaTime 0.5, the first Update moves the camera no farther than
		// shakeAmount, and by the third Update it is back at its start.
		Time.deltaTime = 0.5f;
		Send(shake, "Update");
		Assert.NotEqual(new Vector3(1, 2, 3), shake.transform.localPosition);
		Assert.True(Vector3.Distance(new Vector3(1, 2, 3), shake.transform.localPosition) <= shake.shakeAmount);
		Send(shake, "Update", "Update");
		Assert.Equal(new Vector3(1, 2, 3), shake.transform.localPosition);
	}

	[Fact]
	public void PlateReadsTheTaxiNumber()
	{
		PlakaScript plate = Add<PlakaScript>("taxi");
		plate.plaka = plate.gameObject;
		TextMesh text = plate.gameObject.AddComponent<TextMesh>();
		Send(plate, "Start");
		Assert.Equal("34 TRC 45", text.text);
		// Cleared so that the assert shows Update writes the number again.
		text.text = "";
		Send(plate, "Update");
		Assert.Equal("34 TRC 45", text.text);
	}

	[Fact]
	public void ProgressBarGetsANewValueEveryTwoSeconds()
	{
		GameObject bar = new GameObject("bar");
		ProgressBarBehaviour behaviour = bar.AddComponent<ProgressBarBehaviour>();
		bar.AddComponent<example>();
		// At 0.5 s a frame, three Updates are 1.5 s and bring no value; the fourth reaches 2 s and
		// logs one value from 0 to 100, and four more log the second.
		Time.deltaTime = 0.5f;
		bar.SendMessage("Start");
		for (int i = 0; i < 3; i++)
			bar.SendMessage("Update");
		Assert.DoesNotContain("new value", log.ToString());
		bar.SendMessage("Update");
		Assert.Equal("new value: " + behaviour.Value + Environment.NewLine, log.ToString());
		Assert.InRange(behaviour.Value, 0, 100);
		for (int i = 0; i < 4; i++)
			bar.SendMessage("Update");
		Assert.Equal(2, log.ToString().Split("new value").Length - 1);
	}
}
