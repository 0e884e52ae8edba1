// The start, the host's part and no more: it builds the scenes "mouse" and "info", as the engine's
// scene files would (they are not part of the project), starts "mouse" and runs the frames for the
// commands typed on standard input, one a line:
//   wait SECONDS             run the frames for that time
//   scene                    print each object: name, world position, material or background, scripts
//   screen                   print the controls drawn in the last frame
//   click TEXT               press and let go the left button on the control with that text
//   drag left|right DX DY    hold that button at the centre, move the mouse DX, DY pixels, let go
//   scroll DY                one scroll-wheel event (negative: the wheel turned forward)
//   key Space|Home           one press of that key
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	static readonly Vector3 centre = new Vector3(Screen.width / 2, Screen.height / 2, 0);
	static Vector3 mouse = centre;

	public static void Main () {
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
	}

	public static void Start () {
		Engine.scenes["mouse"] = delegate {
			GameObject camera = MainCamera();
			camera.AddComponent<movement>();
			camera.AddComponent<scr_xml>();
			camera.AddComponent<DelegateMenu>();
			camera.AddComponent<scr_generate>();
			camera.AddComponent<Control>();
		};
		Engine.scenes["info"] = delegate { MainCamera().AddComponent<informatiescherm>(); };
		Engine.Begin("mouse");
	}

	static GameObject MainCamera () {
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 1, -75);
		camera.AddComponent<Camera>();
		return camera;
	}

	public static void Run (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault()) {
		case null:
			break;
		case "wait":
			Frames((int)Math.Round(Number(words[1]) / Engine.step));
			break;
		case "scene":
			foreach (GameObject gameObject in Engine.objects.Where(o => o.transform.parent == null)) Print(gameObject.transform, "");
			break;
		case "screen":
			foreach (DrawnControl control in Engine.controls) {
				string colour = control.color.ToString() == Color.white.ToString() ? "" : " " + control.color;
				Console.WriteLine(control.kind + " " + control.rect + " " + control.text.Replace("\n", "\\n") + colour);
			}
			break;
		case "click":
			string text = line.Trim().Substring(5).Trim();
			DrawnControl target = Engine.controls.FirstOrDefault(c => c.text == text);
			if (target == null) {
				Console.WriteLine("no control: " + text);
				break;
			}
			mouse = new Vector3(target.rect.x + target.rect.width / 2, Screen.height - (target.rect.y + target.rect.height / 2), 0);
			Frames(1, EventType.MouseDown);
			Frames(1, EventType.MouseUp);
			break;
		case "drag":
			int button = words[1] == "left" ? 0 : 1;
			mouse = centre;
			Frames(1, EventType.MouseDown, button);
			for (int i = 0; i < 5; i++) {
				mouse += new Vector3(Number(words[2]), Number(words[3]), 0) / 5;
				Frames(1);
			}
			Frames(1, EventType.MouseUp, button);
			break;
		case "scroll":
			Frames(1, EventType.ScrollWheel, 0, Number(words[1]));
			break;
		case "key":
			Frames(1, EventType.Repaint, 0, 0, Enum.Parse<KeyCode>(words[1]));
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
		}
	}

	static float Number (string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static void Frames (int count, EventType type = EventType.Repaint, int button = 0, float scroll = 0, KeyCode key = KeyCode.None) {
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame(mouse, type, button, scroll, key);
	}

	static void Print (Transform transform, string indent) {
		GameObject gameObject = transform.gameObject;
		Camera camera = gameObject.GetComponent<Camera>();
		Renderer renderer = gameObject.renderer;
		string look = camera != null ? camera.backgroundColor.ToString() : renderer != null && renderer.material != null ? renderer.material.name : "-";
		string scripts = string.Join(",", gameObject.GetComponents<MonoBehaviour>().Select(s => s.GetType().Name));
		Console.WriteLine(indent + gameObject.name + " " + transform.position + " " + look + " " + scripts);
		for (int i = 0; i < transform.childCount; i++) Print(transform.GetChild(i), indent + "  ");
	}
}
