// The host's part: builds the objects of the two scenes in code, with their serialized fields set as a scene file would.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>Every object the host built, for the show command.</summary>
	public static readonly List<GameObject> built = new List<GameObject>();

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0, float z = 0)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, 0, z);
		go.SetActive(active);
		built.Add(go);
		return go;
	}

	/// <summary>Adds a component and sets its fields from name and value pairs.</summary>
	static T Add<T>(GameObject go, params object[] fields) where T : Component, new()
	{
		var c = go.AddComponent<T>();
		for (int i = 0; i < fields.Length; i += 2)
			for (var t = typeof(T); ; t = t.BaseType) {
				var f = t.GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null) {
					f.SetValue(c, fields[i + 1]);
					break;
				}
			}
		return c;
	}

	static GameObject[] Objs(int count, string name, GameObject parent, bool active = true) =>
		Enumerable.Range(1, count).Select(i => Obj(name + i, parent, active)).ToArray();

	static Text Label(string name, GameObject parent) => Add<Text>(Obj(name, parent));

	/// <summary>Scene 1: the main menu.</summary>
	public static void Menu()
	{
		built.Clear();
		var canvas = Obj("Canvas");
		var names = new[] { "MainPanel", "BusPanel", "ModePanel", "LevelPanel", "LoadingPanel", "QuitPanel", "TimeLevelPanel", "SettingsPanel" };
		var panels = names.Select((n, i) => Obj(n, canvas, i == 0)).ToArray();
		var buses = Enumerable.Range(0, 3).Select(i => Obj("MenuBus" + (i + 1), x: 10 * i)).ToArray();
		var views = Enumerable.Range(0, 3).Select(i => Obj("BusView" + (i + 1), x: 10 * i, z: -8).transform).ToArray();
		var camera = Obj("MenuCamera", active: false, z: -30);
		Add<AudioSource>(camera);
		Add<lookatcr>(camera, "targetCube", views[0], "targetCube1", views[1], "targetCube2", views[2]);
		var price = Obj("BusPriceText", panels[1]);
		var locked = new Sprite { name = "Locked" };
		for (int i = 1; i <= 20; i++)
			Add<Levels>(Obj("Level" + i, panels[i <= 10 ? 3 : 6]), "LevelNumber", i, "Locked", locked).gameObject.AddComponent<Image>().sprite = new Sprite { name = "Open" };
		var menu = Obj("MainMenu");
		Add<AudioSource>(menu);
		Add<MainMenuManager>(menu, "menupanel", panels, "click", new AudioClip(), "rateuslink", "https://play.google.com/store/apps/details?id=com.samplestudio.proton.coach.bus.simulator",
			"BustTexture", buses, "playButton", Obj("PlayButton", panels[1]), "PriceText", Add<Text>(price), "BusPriceText", price,
			"mainCamera", camera, "Scoretext", Label("ScoreText", panels[0]), "bus", buses[0], "canvascam", Obj("CanvasCamera"),
			"timelock", Obj("TimeLock", panels[2]), "newicontime", Obj("TimeNewIcon", panels[2]),
			"freeformlock", Obj("FreeLock", panels[2]), "newiconfreeform", Obj("FreeNewIcon", panels[2]));
		Add<adInitialize>(Obj("AdInitialize"), "BannerId", "banner-id", "InterstitialId", "interstitial-id", "unityid", "unity-game-id",
			"heyzappid", "heyzap-id", "admobRewardedVideo", "rewarded-id", "adcolonyZoneID", "adcolony-zone", "adcolonyAppID", "adcolony-app",
			"smallNativeID", "small-native-id", "mediumNativeID", "medium-native-id", "largeNativeID", "large-native-id");
		Add<cameraaudio>(Obj("CameraAudio"), "came1", camera);
	}

	/// <summary>Scene 2: the game.</summary>
	public static void Game()
	{
		built.Clear();
		var canvas = Obj("Canvas");
		var names = new[] { "PausePanel", "WinPanel", "GameOverPanel", "ControlsPanel", "VideoOfferPanel" };
		var panels = names.Select(n => Obj(n, canvas, n == "ControlsPanel")).ToArray();
		var timer = Label("Timer", Obj("TimerBox", canvas));
		var points = Enumerable.Range(0, 10).Select(i => Obj("Spawn" + (i + 1), x: 5 * i).transform).ToArray();
		var rotations = Enumerable.Range(0, 10).Select(i => new Vector3(0, 30 * i, 0)).ToArray();
		var layouts = Objs(10, "Layout", null, false);
		var sounds = Obj("All Audio Sources");
		foreach (var source in Objs(2, "Sound", sounds))
			Add<AudioSource>(source);
		var hint = Obj("HandbrakeHint", canvas);
		var fade = Obj("FadeImage", canvas);
		var cameras = Objs(3, "BusCamera", null, false);
		var buses = new GameObject[3];
		var doors = new Transform[3];
		var controllers = new RCC_CarControllerV3[3];
		MeshRenderer paint = null;
		for (int i = 0; i < 3; i++) {
			var bus = buses[i] = Obj("Bus" + (i + 1), active: false, tag: "Bus");
			controllers[i] = Add<RCC_CarControllerV3>(bus);
			Add<Rigidbody>(bus);
			Add<BoxCollider>(bus);
			var body = Obj("Body", bus);
			paint = paint ?? Add<MeshRenderer>(body);
			var parts = Objs(12, "Part", bus);
			Add<HealthManager>(bus, "_healthSprite", Obj("HealthBar", bus).transform, "_healthDemageFactor", 0.5f, "_maxHealth", 100f,
				"_carBody", body, "_tires", Objs(4, "Tyre", bus), "_localCameraShake", Add<CameraShake>(cameras[i], "_shakeIntensity", 0.3f, "_shakeDecay", 0.05f),
				"_localParticleSystem", Add<ParticleSystem>(Obj("Smoke", bus)), "_oilExplosion", Obj("OilExplosion", bus, false),
				"_mobileBodyExplosionForce", 10f, "_exaust", Obj("Exhaust", bus),
				"a", parts[0], "b", parts[1], "c", parts[2], "d", parts[3], "e", parts[4], "f", parts[5],
				"g", parts[6], "h", parts[7], "i", parts[8], "j", parts[9], "k", parts[10], "l", parts[11]);
			Add<collision>(bus, "maincamera", Obj("MainCamera", active: false));
			doors[i] = Obj("Door", bus, x: 1.5f, z: 2).transform;
		}
		var manager = Obj("GameManager");
		Add<AudioSource>(manager);
		Add<GameManager>(manager, "points", points, "rotation", rotations, "rcc", buses[0].transform, "rcc1", buses[1].transform, "rcc2", buses[2].transform,
			"panels", panels, "_timer", timer, "carrender", paint, "mat", Enumerable.Range(1, 3).Select(i => new Material { name = "Paint" + i }).ToArray(),
			"click", new AudioClip(), "Levels", layouts, "level21", Obj("FreeLayout", active: false),
			"player1", buses[0], "player2", buses[1], "player3", buses[2], "m1", cameras[0], "m2", cameras[1], "m3", cameras[2],
			"a", buses[0], "b", buses[1], "c", buses[2]);
		Add<RotationHandler>(Obj("MiniMapCamera"), "_target", buses[0].transform, "_localRotation", new Vector3(60, 0, 0));
		var handbrake = Obj("HandbrakeButton", canvas);
		Add<Animator>(handbrake);
		Add<ParkingManager>(Obj("ParkingZone", x: 3), "rcc1", controllers[0], "rcc2", controllers[1], "rcc3", controllers[2], "handbreak", handbrake,
			"dropenemyforblue", Obj("DropPassengersBlue", active: false), "dropenemyforwhite", Obj("DropPassengersWhite", active: false),
			"dropenemyforgreen", Obj("DropPassengersGreen", active: false), "handbraketext", hint, "fadeimage", fade);
		var passengers = Obj("Passengers", tag: "ParkingManager", z: 12);
		foreach (var passenger in Objs(2, "Passenger", passengers)) {
			Add<Animation>(passenger);
			Add<Civilian>(passenger, "ToVehicle", doors[0], "ToVehicle1", doors[1], "ToVehicle2", doors[2], "a", buses[0], "b", buses[1], "c", buses[2]);
		}
		var car = Obj("TrafficCar", x: -20);
		Add<iMove>(car);
		var wheels = Objs(4, "Wheel", car);
		foreach (var wheel in wheels)
			Add<tyre>(wheel);
		Add<carstop>(Obj("TrafficStopZone", x: -20), "Car1", car, "fr", wheels[0], "fl", wheels[1], "br", wheels[2], "bl", wheels[3]);
		Add<tyreforblue>(Obj("BlueCarWheel"));
		Add<tyrebluebus>(Obj("BlueBusWheel"));
		Obj("Cone", tag: "destroy", z: 10);
		Obj("Wall", z: -10);
	}
}
