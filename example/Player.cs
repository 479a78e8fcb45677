// Plays the host's part that the Unity player has in a build of the game: it makes the objects of
// each scene that the scripts look up, compare or are given, runs frames and feeds the input read
// from standard input, one command a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player {
	/// <summary>
	/// Counts the buttons made since the last Load; Button turns the count into a grid place, so
	/// each button in a scene has a place of its own.
	/// </summary>
	static int slot;
	/// <summary>
	/// Set by Load and cleared before each frame in Settle, so Settle goes on running frames while
	/// a scene load happens during them. Run checks it after each command to settle a scene that a
	/// script loaded.
	/// </summary>
	static bool loaded;

	public static void Main() {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	// Starts a run in "Title", as a build of the game does.
	public static void Start() {
		// Reset comes first because it empties the scene list that every new GameObject joins.
		Host.Reset();
		// Host calls LevelLoader at the end of the frame in which a script called
		// Application.LoadLevel, so loads made by scripts also go through Load.
		Host.LevelLoader = Load;
		Load("Title");
		Settle();
	}

	/// <summary>
	/// Splits the line at its first space: "click Start" gives verb "click" and name "Start". A
	/// line without a space gives an empty name, and an empty line does nothing.
	/// </summary>
	public static void Run(string line) {
		var space = line.IndexOf(' ');
		var verb = space < 0 ? line : line.Substring(0, space);
		var name = space < 0 ? "" : line.Substring(space + 1);
		switch (verb) {
			case "click":
				// At gives null when no object has the name, and Find has already reported it, so
				// the click is skipped.
				if (At(name) is Vector3 clicked) Click(clicked);
				break;
			case "press":
				// Press and release each run one frame and do not settle, so waits or other input
				// can come between them.
				if (At(name) is Vector3 pressed) Host.Press(pressed);
				break;
			case "release":
				if (At(name) is Vector3 released) Host.Release(released);
				break;
			case "clickat":
				// Takes screen pixels, culture invariant so a dot is the decimal mark: "clickat
				// 640 360" is the middle of the 1280 by 720 screen.
				var xy = name.Split(' ').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
				Click(new Vector3(xy[0], xy[1], 0));
				break;
			case "key":
				// The name is a KeyCode member such as Escape; Host.Key runs one frame in which
				// GetKeyDown sees it.
				Host.Key(Enum.Parse<KeyCode>(name));
				Settle();
				break;
			case "type":
			case "close":
				// Both commands need a keyboard that a script opened with
				// TouchScreenKeyboard.Open; otherwise they are only reported.
				if (!TouchScreenKeyboard.visible) {
					Host.Report("No keyboard is open");
					break;
				}
				if (verb == "type") Host.Type(name);
				else Host.CloseKeyboard();
				Settle();
				break;
			case "wait":
				// Each frame adds 0.02 seconds to Time.time, so "wait 1" runs about 50 frames.
				// Unlike Settle, it stops then even if coroutines still wait.
				for (var end = Time.time + float.Parse(name, CultureInfo.InvariantCulture); Time.time < end;) Host.Frame();
				break;
			case "show":
				if (Find(name) is GameObject shown) Show(shown);
				break;
			case "prefs":
				foreach (var pref in Host.Prefs) Host.Report(pref.Key + " = " + pref.Value);
				break;
			case "scene":
				// Load ignores unknown names without a word, so they are reported here.
				if (!Scenes.ContainsKey(name)) {
					Host.Report("No scene named " + name);
					break;
				}
				Load(name);
				Settle();
				break;
			case "disconnect":
				// Disconnect does nothing unless PlayServices is connected; outside Title, Find
				// reports the missing object.
				if (Find("Play Services") is GameObject services) {
					services.GetComponent<PlayServices>().Disconnect();
					Settle();
				}
				break;
			case "":
				break;
			default:
				Host.Report("Unknown command: " + line);
				break;
		}
		// Commands that run frames without settling, such as press, release and wait, may let a
		// script load a scene; this lets the new scene's Start methods run.
		if (loaded) Settle();
	}

	/// <summary>
	/// OnMouseDown fires in the press frame and GUI buttons fire in the release frame.
	/// </summary>
	static void Click(Vector3 at) {
		Host.Press(at);
		Host.Release(at);
		Settle();
	}

	// Runs frames until no coroutine or delayed destroy waits any more and no scene that a script
	// loaded is still to start, for ten seconds at most.
	static void Settle() {
		// Ten seconds is 500 frames at 0.02 seconds each, which bounds coroutines that never end
		// and loads that keep repeating.
		var end = Time.time + 10;
		do {
			// The do-while always runs at least one frame, so new Start methods run even when
			// nothing waits.
			loaded = false;
			Host.Frame();
		} while ((Host.Busy || loaded) && Time.time < end);
	}

	static GameObject Find(string name) {
		var found = GameObject.Find(name);
		if (found == null) Host.Report("No object named " + name);
		return found;
	}

	static Vector3? At(string name) {
		// With the camera at x 0, y 0 and size 5, one world unit is 72 pixels, so a button at (-8,
		// 3) lands at (64, 576). Host.Press turns that back into the same world point for the hit
		// test.
		return Find(name) is GameObject o ? Camera.main.WorldToScreenPoint(o.transform.position) : null;
	}

	static void Show(GameObject o) {
		// Position always comes first, then only the parts the object has; a renderer without a
		// sprite shows an empty name.
		var parts = new List<string> { "position " + o.transform.position };
		if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) parts.Add("sprite " + sprite.sprite?.name);
		if (o.GetComponent<TextMesh>() is TextMesh text) parts.Add($"text \"{text.text}\", colour {text.color}");
		if (o.GetComponent<ParticleSystem>() is ParticleSystem particles) parts.Add($"emission rate {particles.emissionRate}, start speed {particles.startSpeed}, start colour {particles.startColor}");
		if (o.GetComponent<AudioSource>() is AudioSource source) parts.Add("volume " + source.volume);
		Host.Report(o.name + ": " + string.Join(", ", parts));
	}

	// A scene that the example knows replaces the old one; any other name was only reported.
	static void Load(string scene) {
		// An unknown name returns before anything is cleared, so the old scene stays.
		if (!Scenes.TryGetValue(scene, out var build)) return;
		loaded = true;
		Host.Clear();
		// Button places start again at the top left in every scene.
		slot = 0;
		// Made first, so Camera.main, the first camera in the scene list, is this one.
		var camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		build();
	}

	static GameObject Make(string name, GameObject parent = null) {
		var o = new GameObject(name);
		o.transform.parent = parent?.transform;
		return o;
	}

	// A clickable object: a 2D box collider at a place of its own.
	static GameObject Button(string name, GameObject parent = null) {
		var o = Make(name, parent);
		// Seventeen places to a row from x = -8 to 8, rows going down from y = 3. Slot 18 gives x
		// = -8 + 18 % 17 = -7 and y = 3 - 18 / 17 = 2.
		o.transform.position = new Vector3(-8 + slot % 17, 3 - slot / 17, 0);
		// A 0.9 unit box leaves a gap between neighbours one unit apart, so a click at a button's
		// centre hits only that button.
		o.AddComponent<BoxCollider2D>().size = new Vector2(0.9f, 0.9f);
		slot++;
		return o;
	}

	static GameObject Prefab(string name) {
		// Made in the scene and then taken out with its children, so Find and frames do not see it
		// until a copy is instantiated.
		return Host.Prefab(Make(name));
	}

	// Adds a script and fills its sprites and clips, as an editor would, with blank placeholders
	// named after their fields.
	static T Add<T>(GameObject o) where T : Component, new() {
		var component = o.AddComponent<T>();
		// Only public fields typed exactly Sprite or AudioClip are filled, so reports such as
		// PlayOneShot and Show give the field's name; arrays of them stay null.
		foreach (var field in typeof(T).GetFields()) {
			if (field.FieldType == typeof(Sprite)) field.SetValue(component, new Sprite { name = field.Name });
			if (field.FieldType == typeof(AudioClip)) field.SetValue(component, new AudioClip { name = field.Name });
		}
		return component;
	}

	static GameObject Text(string name, string text, GameObject parent = null) {
		var o = Make(name, parent);
		o.AddComponent<TextMesh>().text = text;
		return o;
	}

	// The song buttons "1" to "16" with their labels f1 to f16, and the ending buttons, of both menus.
	static void Songs(MonoBehaviour menu) {
		for (var i = 1; i <= 16; i++) {
			Button(i.ToString());
			menu.GetType().GetField("f" + i).SetValue(menu, Text("f" + i, "Song " + i));
			Button("ending" + i);
		}
	}

	/// <summary>
	/// Keyed by the names that scripts pass to Application.LoadLevel. Each entry builds its scene
	/// after Load has cleared the old one and made the camera.
	/// </summary>
	static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> {
		["Title"] = () => {
			var title = Add<TitleMenu>(Make("Title Menu"));
			title.transfer2 = Prefab("transfer");
			var panel = title.feedback = Make("Feedback");
			var box = Button("Feedback Box", panel);
			box.AddComponent<AudioSource>();
			var email = Add<CreateEmailBox>(box);
			email.bodyText = Text("Body Text", "", panel);
			email.address = "feedback@example.com";
			var feedback = Add<FeedbackClick>(box);
			// Checkboxes start showing FeedbackClick's box22, which Add has just filled with a
			// placeholder of that name.
			GameObject Checkbox(string name) {
				var checkbox = Button(name, panel);
				checkbox.AddComponent<SpriteRenderer>().sprite = feedback.box22;
				return checkbox;
			}
			feedback.box1 = Checkbox("Positive");
			feedback.box2 = Checkbox("Negative");
			feedback.box3 = Checkbox("Other");
			Button("Feedback Send", panel);
			Button("Feedback Cancel", panel);
			Button("Feedback Later", panel);
			feedback.rateMe = Prefab("rateMe");
			var services = Make("Play Services");
			// Both scripts share one object, so the messages that PlayServices sends reach
			// JSUseExample.
			services.AddComponent<JSUseExample>();
			services.AddComponent<PlayServices>();
		},
		["Credits"] = () => {
			var menu = Add<creditsscene>(Make("Credits Menu"));
			menu.gameObject.AddComponent<AudioSource>();
			menu.support = Prefab("support");
			foreach (var name in new[] { "Start", "Credits", "Rate", "More Games", "Support", "Back", "Follow" }) Button(name);
			Songs(menu);
			// The label starts empty and shows the unlock notice once changer or changeText is
			// called on it.
			Add<Changer>(Text("Texter", "")).text = "Secret options unlocked!";
			Make("Supporter Badge").AddComponent<destroyerrr>();
		},
		["Closet"] = () => {
			var menu = Add<Closet>(Make("Closet Menu"));
			menu.gameObject.AddComponent<AudioSource>();
			menu.unlockDialogue = Prefab("unlockDialogue");
			// Lily is a button with a renderer and a Changer, so a tap can swap in the reaction
			// sprite.
			menu.Lily = Button("Lily");
			menu.Lily.AddComponent<SpriteRenderer>();
			Add<Changer>(menu.Lily);
			// A child of Lily, so it moves whenever her position is set.
			var outfit = Make("Lily Outfit", menu.Lily);
			outfit.AddComponent<SpriteRenderer>();
			Add<ChangeOutfit>(outfit);
			Button("Twitter").AddComponent<ShareButton>().link = "https://example.com/share";
			Button("Facebook").AddComponent<ShareButton>().link = "https://example.com/share";
			foreach (var name in new[] { "Start", "clothes Dress", "clothes Casual", "clothes Idol", "clothes Maid", "clothes School", "clothes Swimsuit", "UnlockStuff", "lily charm", "Credits", "Rate", "More Games", "Back" }) Button(name);
			Songs(menu);
			var music = Make("Music");
			music.AddComponent<AudioSource>();
			music.AddComponent<MusicFade>();
			// A child of the camera, so a BroadcastMessage sent to the camera reaches it.
			Make("idol lock", Camera.main.gameObject).AddComponent<LockMarker>();
		},
		["test Scene"] = () => {
			Make("Test").AddComponent<TestScript>();
			var intro = Add<MovementScript>(Button("lily intro bg", Make("Intro")));
			intro.screenFlash = Prefab("screenFlash");
			// Added to the prefab itself, so each instantiated flash carries its own copy.
			intro.screenFlash.AddComponent<DestroyMe>();
			var spot = Make("Spot 1");
			spot.AddComponent<SpriteRenderer>();
			spot.transform.position = new Vector3(-12, 0, 0);
			var moves = spot.AddComponent<MoveSprite>();
			// Each tuple names a public Transform field of MoveSprite and the world place put into
			// it.
			foreach (var (target, x, y) in new[] { ("left", -4, 0), ("right", 4, 0), ("leftOff", -12, 0), ("rightOff", 12, 0), ("center", 0, 0), ("bottom", 0, -8) }) {
				var place = Make(target);
				place.transform.position = new Vector3(x, y, 0);
				typeof(MoveSprite).GetField(target).SetValue(moves, place.transform);
			}
			Add<Changer>(Text("Text", "The intro's first line")).text = "The intro's next line";
		},
		["Secret Options"] = () => {
			for (var i = 1; i <= 4; i++) {
				var burst = Make("Burst " + i);
				if (i <= 2) burst.AddComponent<ParticleSystem>();
				burst.AddComponent<BurstChooser>().whichOne = i;
			}
		},
	};
}
