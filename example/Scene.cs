/*
 * Builds the gameplay scene in code: camera, ad service, water and sand colliders, a player object
 * carrying the level script, wheels and car controller, fifteen checkpoint groups with spawn
 * points, a car list, an arrow, a walker on eight points and a watcher. Load stores the menu's
 * choice in static fields, empties the object list through LoadLevel(2), builds the objects and
 * runs one zero-length frame so Awake and Start run. The engine calls scripts in the order objects
 * were made, so the order of construction is part of the setup. Touch and Heading let callers send
 * contacts and read the walker.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gameplay scene, scene 2 of the build order, built in code with the scripts' fields wired as
/// the inspector would. This is the engine's part: no art is made, and audio clips are blank.
/// </summary>
public class Scene
{
	/// <summary>
	/// Fifteen checkpoint groups of three points each.
	/// </summary>
	public const int Levels = 15, CheckPointsPerLevel = 3;
	public gameplay game;
	public PlayerScript wheels;
	public RCCCarControllerV2 car;
	public GameObject camera, cars;
	public Collider water, sand;
	public AdsManager ads;
	public Transform arrow;
	public Movementpoints walker;
	public LookAtTargetController watcher;
	GameObject player;

	/// <summary>Loads the scene for the menu's choice and runs its first frame (Awake and Start).</summary>
	public static Scene Load(int level, int car)
	{
		// The choice is stored before any script runs, so it is in place for the first frame's
		// Awake and Start.
		mainmenu.currentlevel = level;
		mainmenu.currentCar = car;
		// LoadLevel clears the object list, so it must come before the constructor; otherwise the
		// new objects would be dropped.
		Application.LoadLevel(2);
		var scene = new Scene();
		// A step of 0 gives deltaTime 0: Awake, Start, Update and LateUpdate all run without time
		// passing.
		Engine.Frame(0);
		return scene;
	}

	public Scene()
	{
		// The "Cam" tag lets FindGameObjectWithTag show whether this camera is still in the loaded
		// scene.
		camera = Make("camera", tag: "Cam");
		camera.AddComponent<RCCCarCamera>();
		camera.AddComponent<RCCCamManager>();
		// BikeCamera's Awake sets instance, and its resets count shows a level start.
		camera.AddComponent<BikeCamera>();
		ads = Make("ads").AddComponent<AdsManager>();
		// The two grounds differ only by tag: water is tagged "water" and sand is left untagged.
		water = Make("water", tag: "water").AddComponent<BoxCollider>();
		sand = Make("sand").AddComponent<BoxCollider>();

		player = Make("player");
		game = player.AddComponent<gameplay>();
		game.players = player;
		game.GamePlayPannel = Make("GamePlayPannel");
		// Only the gameplay panel starts switched on.
		game.completePannel = Make("completePannel", on: false);
		game.FailPannel = Make("FailPannel", on: false);
		game.PausePannel = Make("PausePannel", on: false);
		game.ScoreText = Make("ScoreText").AddComponent<Text>();
		game.timeText = Make("timeText").AddComponent<Text>();
		game.CheckPointText = Make("CheckPointText").AddComponent<Text>();
		game.audio = player.AddComponent<AudioSource>();
		// The clip's name is what the example prints as the last clip played.
		game.CheckPointaudiclip = new AudioClip { name = "checkpoint" };
		// The inspector's values, kept by levels past 15.
		game.timer = 100;
		game.checkpointcount = CheckPointsPerLevel;
		game.checkPointLevel = Make("checkPointLevel");
		// One spawn point per level, at index level - 1.
		game.positions = new GameObject[Levels];
		for (int level = 1; level <= Levels; level++)
		{
			// Groups start off and are children of checkPointLevel in level order, so
			// GetChild(level - 1) finds a level's group.
			var group = Make("level " + level, game.checkPointLevel, on: false);
			for (int i = 1; i <= CheckPointsPerLevel; i++)
			{
				// Only the first point of each group starts on; all points carry the "CheckPoint"
				// tag.
				var point = Make("checkpoint " + level + "." + i, group, "CheckPoint", i == 1);
				// For level 3 the points sit at (300, 0, 50), (300, 0, 100) and (300, 0, 150).
				point.transform.position = new Vector3(level * 100, 0, i * 50);
				// Touch sends GetComponent<Collider>(), which finds this BoxCollider; without it
				// the contact would carry null.
				point.AddComponent<BoxCollider>();
			}
			game.positions[level - 1] = Make("spawn " + level);
			// Level 3 spawns at (300, 0, 0), 50 short of its first checkpoint.
			game.positions[level - 1].transform.position = new Vector3(level * 100, 0, 0);
		}

		// These scripts are added after gameplay on the same object, so in each frame phase and in
		// SendMessage gameplay runs before them.
		wheels = player.AddComponent<PlayerScript>();
		car = player.AddComponent<RCCCarControllerV2>();
		wheels.fl = Wheel("front left", out wheels.Wfl, out wheels.Wfl2, out wheels.lefttwheelParticleFL, out wheels.sandParticlesFrontLeft);
		wheels.fr = Wheel("front right", out wheels.Wfr, out wheels.Wfr2, out wheels.rightwheelParticleFR, out wheels.sandParticlesFrontRight);
		wheels.rr = Wheel("rear right", out wheels.Wrr, out wheels.Wrr2, out wheels.rightwheelParticleRR, out wheels.sandParticlesRearRight);
		wheels.rl = Wheel("rear left", out wheels.Wrl, out wheels.Wrl2, out wheels.leftwheelParticleRL, out wheels.sandParticlesRearLeft);
		// Sets the gas pedal child with its RCCUIController.
		wheels.gas = Make("gas", player);
		wheels.gas.AddComponent<RCCUIController>();

		cars = Make("cars", player, "cars");
		// Each of the three cars starts off.
		var choice = cars.AddComponent<active>();
		choice.player = new GameObject[3];
		for (int i = 0; i < choice.player.Length; i++)
			choice.player[i] = Make("car " + i, cars, on: false);

		// Made after the player, so that the level's checkpoints are on when it starts.
		arrow = Make("arrow").AddComponent<lookscript>().transform;

		// The walker starts at the origin; the eight points ring it, from a at (0, 0, 10) round to
		// h at (-10, 0, 0).
		walker = Make("walker").AddComponent<Movementpoints>();
		walker.speed = 5;
		walker.pointa = Point("a", 0, 10); walker.pointb = Point("b", 10, 10);
		walker.pointc = Point("c", 20, 10); walker.pointd = Point("d", 20, 0);
		walker.pointe = Point("e", 20, -10); walker.pointf = Point("f", 10, -10);
		walker.pointg = Point("g", 0, -10); walker.pointh = Point("h", -10, 0);

		watcher = Make("watcher").AddComponent<LookAtTargetController>();
		watcher.transform.position = new Vector3(0, 0, -30);
		// Of ten slots only slot 2 holds a target, the walker.
		watcher.Target = new Transform[10];
		watcher.Target[2] = walker.transform;
	}

	/// <summary>The point the walker heads for: the letter of its flag that is set.</summary>
	public string Heading()
	{
		// The flags are in the same order as "abcdefgh": if only pC is set, IndexOf gives 2 and
		// the result is "c".
		bool[] flags = { walker.pA, walker.pB, walker.pC, walker.pD, walker.pE, walker.pF, walker.pG, walker.pH };
		return "abcdefgh".Substring(System.Array.IndexOf(flags, true), 1);
	}

	/// <summary>Puts the car on the checkpoint and sends the contact, as the physics would.</summary>
	public void Touch(GameObject checkPoint)
	{
		// The car is moved first so that it sits on the point when the contact arrives, as it
		// would after a physics contact.
		player.transform.position = checkPoint.transform.position;
		// SendMessage calls OnTriggerEnter, private ones too, on every script of the player,
		// handing over the point's collider.
		player.SendMessage("OnTriggerEnter", checkPoint.GetComponent<Collider>());
	}

	/// <summary>
	/// Each wheel gets a mesh with its renderer on, a water mesh with its renderer off, splash and
	/// sand objects that start off, and a WheelCollider, all children of the player.
	/// </summary>
	WheelCollider Wheel(string name, out GameObject mesh, out GameObject waterMesh, out GameObject splash, out GameObject sandParticles)
	{
		mesh = Make(name + " mesh", player);
		mesh.AddComponent<MeshRenderer>();
		waterMesh = Make(name + " water mesh", player);
		waterMesh.AddComponent<MeshRenderer>().enabled = false;
		splash = Make(name + " splash", player, on: false);
		sandParticles = Make(name + " sand", player, on: false);
		var wheel = Make(name + " wheel", player).AddComponent<WheelCollider>();
		// Every wheel starts on sand.
		wheel.ground = sand;
		return wheel;
	}

	static GameObject Point(string name, float x, float z)
	{
		var point = Make("point " + name);
		point.transform.position = new Vector3(x, 0, z);
		return point;
	}

	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool on = true)
	{
		var made = new GameObject(name) { tag = tag };
		// Active state is set before parenting; activeInHierarchy also depends on the parent's
		// state.
		made.SetActive(on);
		if (parent != null)
			made.transform.SetParent(parent.transform);
		return made;
	}
}
