// Plays the Unity engine's part on its stand-in: builds each scene's objects, drives frames from
// typed commands and prints what a player would see.
using System;
using System.Linq;
using UnityEngine;
using ZalbeVan;
using Object = UnityEngine.Object;

public static class Program {

	/// <summary>
	/// Name of the level Load last built; Frame compares Application.loadedLevelName with it to
	/// notice a script's LoadLevel call during a frame.
	/// </summary>
	static string level;
	/// <summary>
	/// Set when Frame has already printed the scene for the current command, so Run does not print
	/// it a second time.
	/// </summary>
	static bool shown;

	static void Main (string[] args) {
		// The first argument names the starting level, otherwise MenuScene1; commands are then
		// read until the engine quits or input ends.
		Load(args.Length > 0 ? args[0] : "MenuScene1");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			try {
				Run(line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is InvalidCastException) {
				Console.WriteLine("cannot read: " + line);
			}
		}
	}

	// Builds the level's scene as the Inspector set it up.
	public static void Load (string name) {
		Console.WriteLine("load " + name);
		// Engine.Load empties the scene first, so the objects built below are the only ones, and
		// the name is stored before any of them exist.
		Engine.Load(level = name);
		// The tests' button positions are worked out for this 1280x720 screen.
		Screen.width = 1280;
		Screen.height = 720;
		switch (name) {
		case "MenuScene1":
			var menu = Add<StartSceneSkript>(new GameObject("Menu"));
			menu.MeTheCatMesh = Shown("MeTheCatMesh");
			menu.Loading = Shown("Loading");
			Add<Quitbutton>(menu.gameObject);
			break;
		case "Tutorial":
			Add<Quitbutton>(Add<Tutorial>(Shown("Tutorial")).gameObject);
			break;
		case "MainLowRes":
		case "MainHighRes":
			var player = new GameObject("Player");
			Add<Quitbutton>(player);
			var cat = Shown("Cat");
			cat.transform.position = new Vector3(0, 0, 10);
			cat.AddComponent<Animation>();
			var catKI = Add<SleepCatKI>(cat);
			catKI.Player = player;
			catKI.SchnurrAudio = cat.AddComponent<AudioSource>();
			var fps = new GameObject("FPS");
			fps.AddComponent<GUIText>();
			Add<fpsshow>(fps);
			var spider = Shown("Spider");
			spider.AddComponent<Animation>();
			Add<spiderFly>(spider);
			Add<SpiderKi>(spider);
			break;
		case "VRStartScene":
			Add<VRStartSceneSCrikpt>(new GameObject("VRMenu")).Loading = Shown("Loading");
			break;
		case "FlyScene3d":
		case "FlySceneVR":
			var aircraft = Shown("Aircraft");
			Add<Quitbutton>(aircraft);
			for (int i = 1; i <= 3; i++)
				Add<Fragmentum>(Shown("Asteroid" + i)).transform.position = new Vector3(i * 10, 0, 20);
			Add<Manager_04>(new GameObject("Manager")).activator = aircraft.transform;
			var global = new GameObject("Global");
			Add<FragmentumGlobalController>(global);
			// SendMessage calls Reset at once on the new behaviour, before the first frame has run
			// its Start.
			global.SendMessage("Reset");
			break;
		default:
			// The scene stays empty, since Engine.Load has already cleared it and taken this name
			// as the loaded level.
			Console.WriteLine("no scene " + name);
			break;
		}
	}

	// Each blank placeholder texture is named after its field.
	static T Add<T> (GameObject gameObject) where T : MonoBehaviour, new() {
		var behaviour = gameObject.AddComponent<T>();
		// GetFields with no flags returns public fields only, so private Texture fields stay null.
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(Texture)))
			field.SetValue(behaviour, new Texture { name = field.Name });
		return behaviour;
	}

	/// <summary>
	/// Gives the object a visible renderer whose texture carries the object's name, so Show prints
	/// that name until a script swaps the texture.
	/// </summary>
	static GameObject Shown (string name) {
		var gameObject = new GameObject(name);
		gameObject.AddComponent<Renderer>().material.mainTexture = new Texture { name = name };
		return gameObject;
	}

	public static GameObject Find (string name) {
		// Objects are searched in the order they were added, so with duplicate names the earliest
		// wins.
		var transform = Object.FindObjectsOfType<Transform>().FirstOrDefault(t => t.name == name);
		if (transform != null) return transform.gameObject;
		Console.WriteLine("no object " + name);
		return null;
	}

	// Runs one typed command, then prints what the player sees.
	public static void Run (string line) {
		// Repeated spaces are dropped; an empty line gives no words and falls through to the
		// unknown-command branch.
		var word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		shown = false;
		GameObject gameObject;
		switch (word.Length > 0 ? word[0] : "") {
		case "click":
			Engine.click = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
			Frame(null);
			break;
		case "tap":
			Engine.tap = true;
			Frame(null);
			break;
		case "key":
			KeyCode key;
			// Parsing is case-sensitive and KeyCode has only Escape, so any other name prints "no
			// key" and runs no frame.
			if (!Enum.TryParse(word[1], out key)) {
				Console.WriteLine("no key " + word[1]);
				return;
			}
			Engine.key = key;
			Frame(null);
			break;
		case "wait":
			// A count of zero or less runs no frame, though the scene is still printed; a quit
			// stops the loop early.
			for (int i = int.Parse(word[1]); i > 0 && !Engine.quit; i--)
				Frame(null);
			break;
		case "move":
			if ((gameObject = Find(word[1])) == null) return;
			// Moving runs no frame; its effect is seen on the next command that steps.
			gameObject.transform.position = new Vector3(float.Parse(word[2]), float.Parse(word[3]), float.Parse(word[4]));
			break;
		case "hit":
			if ((gameObject = Find(word[1])) == null) return;
			// The collision reports a collider named by the third word and one empty contact; it
			// is delivered in the frame's physics slot, after Start and before Update.
			var collision = new Collision { collider = new Collider { name = word[2] }, contacts = new ContactPoint[1] };
			Frame(() => gameObject.SendMessage("OnCollisionStay", collision));
			break;
		case "set":
			if ((gameObject = Find(word[1])) == null) return;
			// The first behaviour on the object that has a public field of that name is edited.
			var edited = gameObject.GetComponents<MonoBehaviour>().Select(b => new { b, f = b.GetType().GetField(word[2]) }).FirstOrDefault(e => e.f != null);
			if (edited == null) {
				Console.WriteLine("no field " + word[2]);
				return;
			}
			// The value is always parsed as a float and then converted, so "set Global
			// fragmentumGlobalInfluence 0.2" stores 0.2f, while an int field gets the float
			// rounded.
			edited.f.SetValue(edited.b, Convert.ChangeType(float.Parse(word[3]), edited.f.FieldType));
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			return;
		}
		// Skipped when Frame already printed because the level changed or the engine quit.
		if (!shown) Show();
	}

	// One frame of 1/60 s; a level a script loaded is loaded after it, as the engine does.
	static void Frame (Action physics) {
		Engine.Step(1f / 60, physics);
		// If a script called Application.LoadLevel("Tutorial") in MenuScene1, the names differ:
		// the old scene is printed, then Load builds the new one, which is not printed until the
		// next command.
		shown = Engine.quit || Application.loadedLevelName != level;
		if (shown) Show();
		if (Engine.quit) Console.WriteLine("quit");
		else if (shown) Load(Application.loadedLevelName);
	}

	static void Show () {
		// Objects with nothing to report, such as a bare Player, print no line.
		foreach (var transform in Object.FindObjectsOfType<Transform>()) {
			var gameObject = transform.gameObject;
			var seen = "";
			if (gameObject.renderer != null)
				seen += gameObject.renderer.enabled ? " shows " + gameObject.renderer.material.mainTexture.name : " hidden";
			if (gameObject.GetComponent<Fragmentum>() != null)
				seen += " sphere " + gameObject.renderer.material.GetVector("V_FR_Activator_Sphere");
			if (gameObject.animation != null) seen += " plays " + gameObject.animation.clip;
			var audio = gameObject.GetComponent<AudioSource>();
			if (audio != null) seen += audio.isPlaying ? " audio on" : " audio off";
			if (gameObject.guiText != null) seen += " text " + gameObject.guiText.text;
			if (seen != "") Console.WriteLine(gameObject.name + " at " + transform.position + seen);
		}
	}
}
