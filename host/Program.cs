// This example plays the part of the Unity engine and its scenes, which are not written: it builds
// each scene's objects in code with the scripts from src/ attached and their fields wired, sends
// them the messages Unity would, and presses the buttons a player would, once through the game.
using System;
using System.Collections.Generic;
using MadLevelManager;
using ProgressBar;
using UnityEngine;

/// <summary>
/// Drives the game by hand. Main reads Application.loadedLevelName and builds that scene, and the
/// scene's button presses call LoadLevel to name the next scene. Control runs MainMenu,
/// CarSelectionScene, LevelSelection and level1, then once played is set it goes back through them
/// to the main menu's back key.
/// </summary>
static class Program
{
	// The scene's objects that hold scripts, and how many of them have been started.
	static List<GameObject> objects = new List<GameObject>();
	/// <summary>
	/// Index into objects: the entries before it have already had Awake, OnEnable and Start, so
	/// Load starts only the ones added after it.
	/// </summary>
	static int started;
	/// <summary>
	/// played is set at the end of level 1 and sends each later scene down its back path; quit is
	/// set by the main menu's back key and ends the loop.
	/// </summary>
	static bool played, quit;

	static void Main()
	{
		// Each Frames step advances waiting coroutines by 0.02 s, so 50 frames are one second of
		// game time.
		Time.deltaTime = 0.02f;
		Application.LoadLevel("MainMenu");
		while (!quit)
		{
			// The scene built next is the one that a script asked for.
			Debug.Log("== scene " + Application.loadedLevelName);
			// Reset per scene so that Frames reaches only this scene's objects and Load starts all
			// of them.
			objects.Clear();
			started = 0;
			switch (Application.loadedLevelName)
			{
				case "MainMenu": MainMenu(); break;
				case "CarSelectionScene": CarSelectionScene(); break;
				case "LevelSelection": LevelSelection(); break;
				case "level1": Level1(); break;
				// A scene name with no builder here ends the program.
				default: return;
			}
		}
	}

	/// <summary>
	/// Registers the new object so Load starts it and Frames updates it; components added to other
	/// objects take part only if their object is put in objects too.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		GameObject g = new GameObject(name);
		objects.Add(g);
		return g.AddComponent<T>();
	}

	// Awake, OnEnable and Start to each object not started yet, as when Unity loads a scene.
	static void Load()
	{
		// Only the objects added since the last Load; Level1 relies on this to start the taxi and
		// the level objects after PlayerSpawn has made the taxi.
		GameObject[] fresh = objects.GetRange(started, objects.Count - started).ToArray();
		started = objects.Count;
		// Each message reaches every fresh object before the next message goes out, so every Awake
		// runs before any Start.
		foreach (string message in new[] { "Awake", "OnEnable", "Start" })
			foreach (GameObject g in fresh)
				g.SendMessage(message);
	}

	static void Frames(int count)
	{
		// In each frame, FixedUpdate goes to every active object before Update does; inactive
		// objects get neither, and the Update message also steps the coroutines.
		for (int i = 0; i < count; i++)
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (GameObject g in objects)
					if (g.activeSelf)
						g.SendMessage(message);
	}

	static void Step(string what) { Debug.Log("> " + what); }

	static void MainMenu()
	{
		MainMenuButtons menu = Add<MainMenuButtons>("Canvas");
		menu.panel = new GameObject("OptionsPanel");
		menu.panel.SetActive(false);
		menu.fxtext = new GameObject("fxtext");
		menu.controllerText = new GameObject("controllerText");
		menu.aus = menu.gameObject.AddComponent<AudioSource>();
		menu.ga = menu.gameObject.AddComponent<GaManager>();
		Add<StartAppBackPlugin>("StartAppBackPlugin");
		Load();
		// On the second visit the back key is marked as released, and StartAppBackPlugin sees it
		// in its Update; keysUp is never cleared afterwards.
		if (played)
		{
			Step("back key");
			Input.keysUp.Add(KeyCode.Escape);
			Frames(1);
			quit = true;
			return;
		}
		Step("Options");
		menu.optionsButton();
		Step("steering mode: arrows");
		menu.settingsArrowButton();
		// As the menu tests show, a steering button saves its mode and closes the panel, so the
		// logged panel state reads False and fxtext reads True.
		menu.settingsOkButton();
		Step("OK: options panel shown " + menu.panel.activeSelf + ", fxtext shown " + menu.fxtext.activeSelf);
		// The volume starts at 1, so one toggle makes it 0.
		menu.musicOnOffButton();
		Step("music off: volume " + menu.aus.volume);
		Step("Play");
		// This button loads CarSelectionScene.
		menu.levelSelectionButton();
	}

	static void CarSelectionScene()
	{
		GameObject[] cars = { new GameObject("sahin"), new GameObject("audi"), new GameObject("doblo"), new GameObject("eldorado") };
		GameObject locked = new GameObject("locked");
		// Both showroom scripts sit on one object, so one Load starts them together.
		CarSelectionRightButton right = Add<CarSelectionRightButton>("CarSelectionButtons");
		CarSelectionMenuButtons menu = right.gameObject.AddComponent<CarSelectionMenuButtons>();
		// The scripts share one car array and one overlay, so the car that right and left show is
		// the one PlayButton saves, and the overlay it checks is the one they set.
		right.carlist = menu.cars = cars;
		right.locked = menu.locked = locked;
		locked.SetActive(false);
		// Only sahin is put in objects, so only its rotation and tuning run; the other cars are
		// only shown or hidden.
		objects.Add(cars[0]);
		// RotateObject adds speed degrees of y per FixedUpdate, so the 50 frames below turn sahin
		// to 100°.
		cars[0].AddComponent<RotateObject>().speed = 2;
		TuningScript tuning = cars[0].AddComponent<TuningScript>();
		tuning.kanat = new[] { new GameObject("kanat0"), new GameObject("kanat1") };
		// Empty slots have no part to show; with i_kanat at 1, Update shows kanat1 and hides
		// kanat0.
		tuning.onTampon = tuning.arkaTampon = tuning.yanPanel = new GameObject[0];
		tuning.i_kanat = 1;
		Add<LockScript>("LockScript");
		Load();
		Frames(50);
		Step("sahin turned to " + cars[0].transform.eulerAngles.y + "°, wing 1 shown " + tuning.kanat[1].activeSelf);
		if (played)
		{
			Step("back");
			menu.backButton();
			return;
		}
		// No level has been unlocked on this pass; PlayButton saves the car and loads
		// LevelSelection only while the lock overlay is inactive, and otherwise the scene name
		// stays.
		right.RightButtonCarSelect();
		Step("right: " + Array.Find(cars, c => c.activeSelf).name + ", locked " + locked.activeSelf);
		menu.PlayButton();
		Step("Play refused, scene still " + Application.loadedLevelName);
		right.LeftButtonCarSelect();
		Step("left: " + Array.Find(cars, c => c.activeSelf).name + ", Play");
		menu.PlayButton();
	}

	static void LevelSelection()
	{
		LevelSelectionButtons buttons = Add<LevelSelectionButtons>("LevelSelectionButtons");
		Load();
		if (played)
		{
			Step("back");
			buttons.backButton();
			return;
		}
		// The level select, played here for the level-management replacement, starts the first level.
		Step("level 1");
		// LevelManager reads this argument to choose which markers place the objects; every level
		// runs in the scene named level1.
		MadLevel.arguments = "level1";
		Application.LoadLevel("level1");
	}

	static GameObject Template(GameObject plate)
	{
		// One prototype per car; PlayerSpawn copies the chosen one into an active taxi(Clone) that
		// Level1 then finds by name.
		GameObject car = new GameObject("taxi");
		car.AddComponent<CarControllerV2>();
		car.AddComponent<MobileController>();
		car.AddComponent<Rigidbody>();
		// The four prototypes share one plate, and Instantiate's memberwise copy keeps that
		// reference, so whichever car is copied writes the same TextMesh.
		car.AddComponent<PlakaScript>().plaka = plate;
		car.AddComponent<Collider>();
		return car;
	}

	static void Level1()
	{
		GameObject plate = new GameObject("plaka");
		plate.AddComponent<TextMesh>();
		PlayerSpawn spawn = Add<PlayerSpawn>("PlayerSpawn");
		spawn.sahin = Template(plate);
		spawn.audi = Template(plate);
		spawn.doblo = Template(plate);
		spawn.eldorado = Template(plate);
		spawn.gas = new GameObject("gas").AddComponent<GUITexture>();
		spawn.brake = new GameObject("brake").AddComponent<GUITexture>();
		spawn.left = new GameObject("left").AddComponent<GUITexture>();
		spawn.right = new GameObject("right").AddComponent<GUITexture>();
		spawn.handbrake = new GameObject("handbrake").AddComponent<GUITexture>();
		// First Load: only PlayerSpawn starts, and its Start makes the taxi clone that the level
		// objects below need.
		Load();
		GameObject taxi = GameObject.Find("taxi(Clone)");
		// The clone is added by hand so that the second Load starts its MobileController and
		// PlakaScript.
		objects.Add(taxi);

		LevelManager level = Add<LevelManager>("LevelManager");
		MusteriSys customer = Add<MusteriSys>("m0");
		customer.gameObject.AddComponent<Collider>();
		// The customer object is its own human, so hiding the human on pickup also hides m0 from
		// GameObject.Find.
		customer.human = customer.musteri = level.musteri = customer.gameObject;
		customer.hedef = level.hedef = new GameObject("h0");
		// The destination stays hidden until pickup, which keeps the arrow on the customer.
		customer.hedef.SetActive(false);
		customer.taxi = level.taxi = taxi;
		// Level n puts the customer at (10n, 0, 20), the destination at (-10n, 0, -20) and the
		// taxi at (0, 0, 10n); for level1 these are (10, 0, 20), (-10, 0, -20) and (0, 0, 10).
		for (int n = 1; n <= 11; n++)
		{
			typeof(LevelManager).GetField("level" + n + "_musteri").SetValue(level, Marker(10 * n, 20));
			typeof(LevelManager).GetField("level" + n + "_hedef").SetValue(level, Marker(-10 * n, -20));
			typeof(LevelManager).GetField("level" + n + "_taxi").SetValue(level, Marker(0, 10 * n));
		}
		NavigationArrow nav = Add<NavigationArrow>("NavigationArrow");
		nav.arrow = new GameObject("arrow");
		Add<CameraShake>("Main Camera").shake = 0.5f;
		Add<ProgressBarBehaviour>("ProgressBar").gameObject.AddComponent<example>();
		MissionCompButtons mission = Add<MissionCompButtons>("MissionComplete");
		mission.NextLevelBtn = new GameObject("NextLevel");
		mission.levelSelectionScene = "LevelSelection";
		mission.maxLevel = 11;
		// The second Load starts everything from the taxi on, since started stopped after
		// PlayerSpawn.
		Load();
		Step(MadLevel.arguments + ": taxi at " + taxi.transform.position + ", customer at " + customer.transform.position
			+ ", destination at " + customer.hedef.transform.position + ", plate " + plate.GetComponent<TextMesh>().text);
		if (played)
		{
			Step("back to level selection");
			mission.returnToLevelSelectionButton();
			return;
		}
		// 120 frames are 2.4 s, and each FixedUpdate turns the arrow part of the angle still left
		// toward the active target.
		Frames(120);
		Step("arrow turned to " + nav.arrow.transform.eulerAngles.y + "°, toward the customer");
		// A new Rigidbody's velocity is zero, so the taxi counts as standing when the trigger
		// fires.
		taxi.transform.position = customer.transform.position;
		customer.gameObject.SendMessage("OnTriggerStay", taxi.GetComponent<Collider>());
		Step("taxi stands still at the customer: picked up " + PlayerPrefs.GetString("musteriAlindi"));
		Frames(120);
		Step("arrow turned to " + nav.arrow.transform.eulerAngles.y + "°, toward the destination");
		// Set before Next so that the rebuilt level and every scene after it take their back
		// paths.
		played = true;
		Step("Next");
		// Next unlocks Level 2, sets the argument to level2 and loads level1 again.
		mission.NextLevelButton();
		Step("Level 2 locked " + MadLevelProfile.IsLocked("Level 2") + ", loading " + Application.loadedLevelName);
	}

	static GameObject Marker(float x, float z)
	{
		GameObject marker = new GameObject("marker");
		marker.transform.position = new Vector3(x, 0, z);
		return marker;
	}
}
