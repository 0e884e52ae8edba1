// Stand-in for the Unity engine, not the engine: the scenes, the frame, the clock and the rest of the
// engine's static members that the scripts call. Engine is the host's side: the start registers the
// scenes and runs the frames with the mouse and keys of each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float step = 0.02f;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		// The controls drawn in the last frame.
		public static readonly List<DrawnControl> controls = new List<DrawnControl>();
		public static bool quit { get; internal set; }
		internal static string level;
		internal static KeyCode key;

		// Starts the run, and the clock, with the named scene.
		public static void Begin (string scene) {
			Time.fixedTime = 0;
			quit = false;
			Load(scene);
		}

		static void Load (string scene) {
			objects.Clear();
			level = null;
			Time.timeSinceLevelLoad = 0;
			scenes[scene]();
		}

		// One frame, in the engine's order: Start for the scripts added since the last frame, then
		// every Update, then every OnGUI, then the scene that Application.LoadLevel asked for.
		public static void Frame (Vector3 mouse, EventType type, int button, float scroll, KeyCode key) {
			Time.fixedTime += step;
			Time.timeSinceLevelLoad += step;
			Input.mousePosition = mouse;
			Engine.key = key;
			Event.current = new Event { rawType = type, button = button, delta = new Vector2(0, scroll), mousePosition = new Vector2(mouse.x, Screen.height - mouse.y) };
			MonoBehaviour[] scripts = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started)) {
				script.started = true;
				Send(script, "Start");
			}
			foreach (MonoBehaviour script in scripts) Send(script, "Update");
			controls.Clear();
			GUI.color = Color.white;
			foreach (MonoBehaviour script in scripts) Send(script, "OnGUI");
			if (level != null) Load(level);
		}

		// As in the engine, a script's exception is logged and the frame goes on.
		static void Send (MonoBehaviour script, string message) {
			if (script.gameObject.removed) return;
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return;
			try {
				method.Invoke(script, null);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}
	}

	public static class Application {
		// Unloads every object at the end of the frame and builds the named scene.
		public static void LoadLevel (string name) { Engine.level = name; }

		public static void Quit () { Engine.quit = true; }

		// Nothing draws, so the picture is a blank placeholder image.
		public static void CaptureScreenshot (string filename) {
			File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg=="));
		}
	}

	public static class Time {
		public static float fixedTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Screen {
		public const int width = 800;
		public const int height = 600;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }

		public static void LogWarning (object message) { Console.WriteLine(message); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		// The upper bound is left out.
		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public static class Resources {
		// A material named path where Resources/path.mat exists in the working folder, else null.
		public static Object Load (string path, Type systemTypeInstance) {
			return File.Exists(Path.Combine("Resources", path + ".mat")) ? new Material { name = path } : null;
		}
	}
}
