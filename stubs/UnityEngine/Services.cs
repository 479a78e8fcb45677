// Stand-in for the Unity engine: input, saved keys, time, scene loading, the camera, 2D hit tests,
// sound, sprites and text, with only the members the scripts call. Nothing is drawn or heard:
// what would be is reported through Host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum KeyCode { None, Escape }

	public static class Input {
		internal static bool down;
		internal static bool up;
		internal static KeyCode key;

		// Screen pixels from the bottom left corner.
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) => button == 0 && down;

		public static bool GetMouseButtonUp(int button) => button == 0 && up;

		public static bool GetKeyDown(KeyCode pressed) => pressed == key;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	// Kept for the whole run.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value) {
			values[key] = value;
		}
	}

	public static class Random {
		internal static System.Random generator = new System.Random(0);

		// The upper bound is excluded.
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Time {
		public static float deltaTime => 0.02f;

		public static float time => Host.frame * deltaTime;
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Host.Report("LoadLevel: " + name);
			Host.level = name;
		}

		public static void OpenURL(string url) {
			Host.Report("OpenURL: " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Host.Report("Log: " + message);
		}
	}

	// An orthographic camera: orthographicSize world units from the middle of the screen to its top.
	public class Camera : Component {
		public float orthographicSize = 5;

		public static Camera main => Host.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		float unitsPerPixel => 2 * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			var centre = transform.position;
			return new Vector3(centre.x + (position.x - Screen.width / 2f) * unitsPerPixel, centre.y + (position.y - Screen.height / 2f) * unitsPerPixel, centre.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			var centre = transform.position;
			return new Vector3((position.x - centre.x) / unitsPerPixel + Screen.width / 2f, (position.y - centre.y) / unitsPerPixel + Screen.height / 2f, position.z - centre.z);
		}

		public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(position), Vector3.forward);
	}

	public struct RaycastHit2D {
		public Transform transform { get; internal set; }
	}

	// A box of the given size around its object's position.
	public class BoxCollider2D : Component {
		public Vector2 size = new Vector2(1, 1);

		// How far along the ray the box begins, or infinity when the ray misses it.
		internal float Distance(Vector2 origin, Vector2 direction) {
			var centre = transform.position;
			float near = 0, far = float.PositiveInfinity;
			foreach (var (start, step, middle, half) in new[] { (origin.x, direction.x, centre.x, size.x / 2), (origin.y, direction.y, centre.y, size.y / 2) }) {
				if (step == 0) {
					if (Math.Abs(start - middle) > half) return float.PositiveInfinity;
					continue;
				}
				float enter = (middle - half - start) / step, leave = (middle + half - start) / step;
				near = Math.Max(near, Math.Min(enter, leave));
				far = Math.Min(far, Math.Max(enter, leave));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public static class Physics2D {
		// The nearest collider along the ray; with a zero direction, the collider at the origin.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			var hit = new RaycastHit2D();
			var nearest = float.PositiveInfinity;
			foreach (var box in Host.scene.SelectMany(o => o.components.OfType<BoxCollider2D>())) {
				var distance = box.Distance(origin, direction);
				if (distance < nearest) {
					nearest = distance;
					hit.transform = box.transform;
				}
			}
			return hit;
		}
	}

	public static class GUI {
		// True in the frame the mouse button is released inside position; GUI y runs down from the top.
		public static bool Button(Rect position, string text) {
			return Input.up && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		// No field takes the focus here, so the text stays as it is.
		public static string TextField(Rect position, string text) => text;
	}

	// The device keyboard: the host types into the open one and closes it.
	public class TouchScreenKeyboard {
		internal static TouchScreenKeyboard open;

		public string text { get; set; }

		public static bool visible => open != null;

		public static TouchScreenKeyboard Open(string text) {
			return open = new TouchScreenKeyboard { text = text };
		}
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class AudioSource : Component {
		float level = 1;

		public float volume { get => level; set => level = Math.Clamp(value, 0, 1); }

		public void PlayOneShot(AudioClip clip) {
			Host.Report("PlayOneShot: " + clip.name);
		}

		public void Play() {
			Host.Report("Play: " + name);
		}

		public void Stop() {
			Host.Report("Stop: " + name);
		}
	}

	public class SpriteRenderer : Component {
		public Sprite sprite { get; set; }
	}

	public class TextMesh : Component {
		public string text { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class ParticleSystem : Component {
		public float emissionRate { get; set; }
		public float startSpeed { get; set; }
		public Color startColor { get; set; }
	}
}
