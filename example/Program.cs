/*
 * Runs one scripted play-through without the engine. Scene builds the menu and level objects in
 * code, sends them Awake, Start and Update, and prints the active panels and camera position after
 * each step. loadMenu must run first: it resets Scene's object list, and its Awake calls set
 * Main.instance, which every later step reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The start: plays the engine's part, printing what a player sees.
Scene.loadMenu();
Scene.show("Start, tune " + Main.instance.music.clip.name);
Scene.loadLevel();
Scene.show("Level loaded");
// Stops only once snap.enabled goes false. Nothing in this file clears it, so only a component's
// Update can end the loop.
while (Scene.snap.enabled)
{
	// Each pass moves the car, and SnapA under it, 0.25 toward SnapB. The trailer hangs from
	// Level, not the car, so it stays put.
	Scene.snap.transform.position -= Vector3.forward * 0.25f;
	Scene.update();
}
Scene.show("Trailer linked");
// Zone is made with new, not make, so it is kept out of Scene's lists and gets no Update.
Scene.snap.parkArea.gameObject.SendMessage("OnTriggerEnter", new GameObject("Zone") { tag = "Parking" }.AddComponent<Collider>());
Main.instance.menu.setupMenu(menuInterfaces.LEVEL_COMPLETED);
Scene.show("Parked " + Scene.snap.parkArea.inside + ", level completed");

// Builds in code the objects that the game's scenes hold, and sends them the engine's messages.
public static class Scene
{
	public static List<GameObject> panels;
	public static snapHandler snap;
	public static sd_barrier barrier;
	static List<GameObject> objects;

	static GameObject make(string name, Component parent = null, float z = 0)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent?.transform;
		obj.transform.localPosition = new Vector3(0, 0, z);
		objects.Add(obj);
		return obj;
	}

	// Sends Awake, then Start, to the objects made from index first on.
	static void load(int first)
	{
		// Every Awake runs before any Start, so Start code can already use Main.instance.
		List<GameObject> loaded = objects.Skip(first).ToList();
		loaded.ForEach(o => o.SendMessage("Awake"));
		loaded.ForEach(o => o.SendMessage("Start"));
	}

	public static void loadMenu()
	{
		objects = new List<GameObject>();
		Main main = make("Main").AddComponent<Main>();
		main.music = main.gameObject.AddComponent<AudioSource>();
		main.menuTune = new AudioClip { name = "menuTune" };
		main.gameCam = make("Camera").AddComponent<Camera>();
		main.menu = make("Menu").AddComponent<menuInterfaces>();
		main.menu.levelSelect = make("levelSelect").AddComponent<levelSelectHandler>();
		// Each name must be a public field of menuInterfaces; otherwise GetField returns null and
		// SetValue throws.
		foreach (string panel in "levelComplete levelFailed background mainMenu controlSelect advertsPanel exitGame".Split())
			typeof(menuInterfaces).GetField(panel).SetValue(main.menu, make(panel));
		// Skips Main, Camera and Menu but keeps levelSelect, so eight objects count as panels.
		panels = objects.Skip(3).ToList();
		load(0);
	}

	// The car; 6 behind it the trailer; snap points A and B between them, 2 apart.
	public static void loadLevel()
	{
		// Only the objects made from here on get Awake and Start, so the menu is not loaded twice.
		int first = objects.Count;
		levelHandler level = Main.instance.currentLevel = make("Level").AddComponent<levelHandler>();
		carController car = level.carControl = make("Car", level).AddComponent<carController>();
		GameObject trailer = make("Trailer", level, -6);
		car.lights = new[] { car.gameObject.AddComponent<Light>() };
		snap = car.gameObject.AddComponent<snapHandler>();
		snap.damage = trailer.AddComponent<damageTransfer>();
		snap.parkArea = make("ParkArea", trailer.transform).AddComponent<parkDetector>();
		snap.parkArea.gameObject.AddComponent<Renderer>();
		snap.cameraAnchor = make("CameraAnchor", car, -5).transform;
		snap.snapA = make("SnapA", car, -2).transform;
		snap.snapB = make("SnapB", trailer.transform, 2).transform;
		snap.bodyOther = trailer.AddComponent<Rigidbody>();
		snap.addedLight = new[] { trailer.AddComponent<Light>() };
		snap.connectInitInterface = snap.connectInterface = new GameObject("connect");
		barrier = make("Barrier", level).AddComponent<sd_barrier>();
		barrier.skin1 = new Material();
		barrier.skin2 = new Material();
		barrier.skin3 = new Material();
		barrier.objects = new[] { make("Post", barrier), make("Bar", barrier) };
		foreach (GameObject part in barrier.objects)
			part.AddComponent<Renderer>();
		load(first);
	}

	public static void update() => objects.ForEach(o => o.SendMessage("Update"));

	/// <summary>
	/// Gives the names of active panels, sorted and joined by spaces, for example "advertsPanel
	/// background mainMenu", or an empty string when none is active.
	/// </summary>
	public static string shown() => string.Join(" ", panels.Where(p => p.activeSelf).Select(p => p.name).OrderBy(n => n));

	public static void show(string step)
	{
		Vector3 c = Main.instance.gameCam.transform.position;
		Console.WriteLine($"{step}: panels {shown()}; camera {c.x:0.00} {c.y:0.00} {c.z:0.00}");
	}
}
