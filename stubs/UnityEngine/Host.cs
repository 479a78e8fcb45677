// Stand-in for the Unity engine: the player's side, which a host program drives. It keeps the
// scene's live objects, runs frames (Start, Update, coroutines, OnGUI, destroys), takes input and
// reports what the engine would show or play.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wakeAt;
			public int frame;
		}

		public static Action<string> Output = Console.WriteLine;
		// Takes the name given to Application.LoadLevel, at the end of that frame.
		public static Action<string> LevelLoader = delegate { };
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static string level;
		internal static int frame;

		public static void Report(string line) {
			Output(line);
		}

		// Whether a coroutine or a delayed destroy is still waiting.
		public static bool Busy => routines.Count > 0 || destroys.Count > 0;

		public static IEnumerable<KeyValuePair<string, int>> Prefs => PlayerPrefs.values.OrderBy(p => p.Key);

		// A fresh run: no objects, no saved keys, time at zero, the same random rolls every run.
		public static void Reset() {
			Clear();
			PlayerPrefs.values.Clear();
			frame = 0;
			Random.generator = new System.Random(0);
		}

		// Unloads the scene: its objects and their coroutines go.
		public static void Clear() {
			scene.Clear();
			routines.Clear();
			destroys.Clear();
			level = null;
			TouchScreenKeyboard.open = null;
		}

		// Takes an object and its children out of the scene, to be used only through Instantiate.
		public static GameObject Prefab(GameObject original) {
			foreach (var o in original.Tree()) scene.Remove(o);
			return original;
		}

		public static void Press(Vector3 screenPoint) {
			Input.mousePosition = screenPoint;
			Input.down = true;
			Frame();
		}

		public static void Release(Vector3 screenPoint) {
			Input.mousePosition = screenPoint;
			Input.up = true;
			Frame();
		}

		public static void Key(KeyCode key) {
			Input.key = key;
			Frame();
		}

		public static void Type(string text) {
			TouchScreenKeyboard.open.text = text;
		}

		public static void CloseKeyboard() {
			TouchScreenKeyboard.open = null;
		}

		public static void Frame() {
			if (Input.down) {
				var pressed = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).transform;
				if (pressed != null) Send(pressed.gameObject, "OnMouseDown", null);
			}
			foreach (var behaviour in Behaviours().Where(b => !b.started)) {
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
			foreach (var behaviour in Behaviours().Where(b => b.started)) Call(behaviour, "Update", null);
			foreach (var routine in routines.ToList()) {
				if (routine.frame < frame && Time.time >= routine.wakeAt) Step(routine);
			}
			foreach (var behaviour in Behaviours().Where(b => b.started)) Call(behaviour, "OnGUI", null);
			foreach (var destroy in destroys.ToList().Where(d => Time.time >= d.at)) {
				destroys.Remove(destroy);
				Remove(destroy.obj);
			}
			Input.down = Input.up = false;
			Input.key = KeyCode.None;
			frame++;
			if (level != null) {
				var name = level;
				level = null;
				LevelLoader(name);
			}
		}

		static List<MonoBehaviour> Behaviours() {
			return scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Remove(Object obj) {
			if (obj is Component component) {
				component.gameObject.components.Remove(component);
				return;
			}
			var gameObject = (GameObject)obj;
			if (!scene.Contains(gameObject)) return;
			gameObject.transform.parent = null;
			foreach (var o in gameObject.Tree()) scene.Remove(o);
			Report("Destroy: " + gameObject.name);
		}

		// Calls the method on every behaviour of the object; false when none has it.
		internal static bool Send(GameObject target, string methodName, object value) {
			var received = false;
			foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList()) received |= Call(behaviour, methodName, value);
			return received;
		}

		// A method that returns IEnumerator runs as a coroutine; an exception is reported, as the
		// engine logs it, and the frame goes on.
		static bool Call(MonoBehaviour behaviour, string methodName, object value) {
			var method = behaviour.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (value == null ? 0 : 1));
			if (method == null) return false;
			try {
				if (method.Invoke(behaviour, value == null ? null : new[] { value }) is IEnumerator steps) Run(behaviour, steps);
			} catch (TargetInvocationException e) {
				Error(e.InnerException);
			}
			return true;
		}

		static void Error(Exception e) {
			Report("Error: " + e.GetType().Name + ": " + e.Message);
		}

		// Runs to the first yield at once, as the engine does.
		internal static void Run(MonoBehaviour owner, IEnumerator steps) {
			Step(new Routine { owner = owner, steps = steps });
		}

		static void Step(Routine routine) {
			routines.Remove(routine);
			if (!scene.Contains(routine.owner.gameObject)) return;
			try {
				if (!routine.steps.MoveNext()) return;
			} catch (Exception e) {
				Error(e);
				return;
			}
			routine.wakeAt = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
			routine.frame = frame;
			routines.Add(routine);
		}
	}
}
