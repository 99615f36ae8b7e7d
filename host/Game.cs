/*
 * Runs the game without a display, one typed command at a time. Do turns each command into pointer
 * or key input, then runs frames until the screen stops changing, and prints what moved, showed,
 * hid or faded. Before each command it records every object's position, visibility and sprite
 * alpha, and compares that record with the state after settling. Scenes come from text files that
 * Build reads when the engine asks for a level: one object a line, with its components and fields
 * as tokens. Static game state is recorded on the first Game and written back on each later one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace KidECookHost
{
	/// <summary>
	/// Unity's part and no more: builds a scene from its text file, runs frames, turns typed commands into taps, drags and
	/// keys, and collects what the game prints.
	/// </summary>
	public class Game
	{
		public static string ScenesFolder = Path.Combine(AppContext.BaseDirectory, "scenes");
		const int MaxFrames = 600, QuietFrames = 10;

		/// <summary>
		/// Maps component types by simple name. The map is shared by every Game instance and filled
		/// on the first lookup.
		/// </summary>
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		readonly List<string> lines = new List<string>();
		public Action<string> Echo;

		/// <summary>A new run of the program; its saved values live in dataDir when one is given.</summary>
		public Game(string dataDir = null)
		{
			// Output and SceneBuilder are assigned after the reset, so they point at this
			// instance's line list and at Build.
			Engine.Reset();
			RestoreStatics();
			if (dataDir != null) Application.persistentDataPath = dataDir;
			Engine.Output = line => { lines.Add(line); Echo?.Invoke(line); };
			Engine.SceneBuilder = Build;
		}

		static Dictionary<FieldInfo, object> pristine;

		/// <summary>
		/// A new run of the program starts with the game's static fields as they were first initialised (as a new process
		/// would), so that several runs can share one process, as the tests do.
		/// </summary>
		static void RestoreStatics()
		{
			bool first = pristine == null;
			if (first) pristine = new Dictionary<FieldInfo, object>();
			foreach (Type t in typeof(MyProject.Common.KidECook_globales).Assembly.GetTypes())
			{
				if (t.ContainsGenericParameters) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsLiteral) continue;
					if (first) { pristine[f] = Copy(f.GetValue(null)); continue; }
					object value = Copy(pristine[f]);
					// A readonly field keeps its object. For an array, the recorded elements are
					// copied back into the existing array. Readonly fields of other types are left
					// as they are.
					if (!f.IsInitOnly) f.SetValue(null, value);
					else if (value is Array) Array.Copy((Array)value, (Array)f.GetValue(null), ((Array)value).Length);
				}
			}
		}

		static object Copy(object value)
		{
			Array a = value as Array;
			if (a == null) return value;
			Array c = (Array)a.Clone();
			// One-dimensional arrays of references are copied element by element, recursing into
			// nested arrays, so a jagged int[][] gets fresh inner arrays. Value-type and
			// multi-dimensional arrays get a plain Clone. Anything that is not an array is
			// returned as the same object.
			if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
				for (int i = 0; i < a.Length; i++) c.SetValue(Copy(a.GetValue(i)), i);
			return c;
		}

		/// <summary>Every line printed since this game began.</summary>
		public IReadOnlyList<string> Lines { get { return lines; } }

		public List<string> Load(string scene) { return Do("load " + scene); }

		/// <summary>Runs one command and returns the lines it printed.</summary>
		public List<string> Do(string command)
		{
			int first = lines.Count;
			Dictionary<GameObject, string> before = Snapshot();
			string[] w = Words(command);
			string verb = w.Length > 0 ? w[0] : "";
			switch (verb)
			{
				case "load": Application.LoadLevel(w[1]); break;
				case "tap": Point(w); Press(true); Engine.Frame(); Press(false); break;
				case "down": Point(w); Press(true); break;
				case "move": Point(w); break;
				case "up": Press(false); break;
				case "drag":
					// drag FROM TO presses on the first object and lets one frame pass. It then
					// moves the pointer in ten equal steps, one frame each, and releases at the
					// end. For example, from (100, 200) to (300, 200) the pointer is at (200, 200)
					// after step 5.
					Point(new[] { "", w[1] }); Press(true); Engine.Frame();
					Vector3 from = Input.mousePosition, to = ScreenPoint(w[2]);
					for (int i = 1; i <= 10; i++) { Input.mousePosition = from + (to - from) * (i / 10f); Engine.Frame(); }
					Press(false);
					break;
				case "key": Input.SendKeyUp(KeyCode.Escape); break;
				// Types the raw rest of the command after its first space, so quotes and inner
				// spacing reach the keyboard as written: type "a  b" sends "a  b" with its quotes.
				case "type":
					if (TouchScreenKeyboard.Last == null) Engine.Print("error", "no keyboard is open");
					else TouchScreenKeyboard.Last.Type(command.Substring(command.IndexOf(' ') + 1)); break;
				case "frames": for (int i = int.Parse(w[1]); i > 0; i--) Engine.Frame(); break;
				case "quit": Engine.QuitAsked = true; break;
				case "": break;
				default: Engine.Print("error", "unknown command: " + command); break;
			}
			if (verb != "frames" && verb != "quit") Settle();
			Report(before);
			return lines.GetRange(first, lines.Count - first);
		}

		/// <summary>
		/// A finger can only touch the screen. The scenes are laid out loosely about it, so only a press where the code parks
		/// objects out of sight, over a screen's height above or below it, is refused.
		/// </summary>
		static void Press(bool down)
		{
			// On a screen 768 pixels high the centre is 384, so a press is refused only below -768
			// or above 1536.
			if (down && Mathf.Abs(Input.mousePosition.y - Screen.height / 2f) > Screen.height * 1.5f) Engine.Print("error", "the pointer is off screen");
			else Input.SetButton(down);
		}

		/// <summary>Runs frames until nothing changes for a while and no coroutine waits for time (10 s of game time at most).</summary>
		void Settle()
		{
			// Counts consecutive frames with no change, and any change resets the count to 0. A
			// fade that lasts 30 frames therefore ends the loop about 40 frames after it starts.
			int quiet = 0;
			for (int i = 0; i < MaxFrames && quiet < QuietFrames && !Engine.QuitAsked; i++)
			{
				int printed = lines.Count, running = Engine.RunningCoroutines;
				long state = StateHash();
				Engine.Frame();
				// A frame is quiet only if it printed nothing, left the coroutine count and the
				// state hash unchanged, and no coroutine is waiting.
				bool same = printed == lines.Count && running == Engine.RunningCoroutines && state == StateHash() && !Engine.Waiting;
				quiet = same ? quiet + 1 : 0;
			}
		}

		static long StateHash()
		{
			// Starts from the object count, so adding or removing an object changes the hash. Each
			// object's state string is then mixed in, in list order, multiplying by 31 and
			// wrapping on overflow.
			long h = Engine.Objects.Count;
			foreach (GameObject g in Engine.Objects) h = h * 31 + State(g).GetHashCode();
			return h;
		}

		static string State(GameObject g)
		{
			Vector3 p = g.transform.localPosition;
			tk2dBaseSprite s = g.GetComponent<tk2dBaseSprite>();
			string alpha = s == null ? "" : s.color.a.ToString("0.##", CultureInfo.InvariantCulture);
			// Gives "x y|visible|alpha", for example "1.5 -0.25|True|0.5", which Report splits on
			// the bars. Objects without a tk2d sprite have an empty alpha, so they never report a
			// fade.
			return F(p.x) + " " + F(p.y) + "|" + Visible(g) + "|" + alpha;
		}

		static bool Visible(GameObject g)
		{
			Renderer r = g.GetComponent<Renderer>();
			return g.activeInHierarchy && (r == null || r.enabled);
		}

		/// <summary>
		/// Rounds to at most three decimals, culture-invariant, so a move that vanishes at three
		/// decimals is neither a change for Settle nor a report.
		/// </summary>
		static string F(float f) { return f.ToString("0.###", CultureInfo.InvariantCulture); }

		static Dictionary<GameObject, string> Snapshot()
		{
			Dictionary<GameObject, string> d = new Dictionary<GameObject, string>();
			foreach (GameObject g in Engine.Objects) d[g] = State(g);
			return d;
		}

		/// <summary>Prints what changed on screen during a command: moves, shows, hides and fades.</summary>
		void Report(Dictionary<GameObject, string> before)
		{
			foreach (GameObject g in Engine.Objects)
			{
				string old;
				if (!before.TryGetValue(g, out old)) continue;
				string[] a = old.Split('|'), b = State(g).Split('|');
				if (a[0] != b[0]) Engine.Print("move", g.name + " " + b[0]);
				if (a[1] != b[1]) Engine.Print(b[1] == "True" ? "show" : "hide", g.name);
				if (a[2] != b[2]) Engine.Print("fade", g.name + " " + b[2]);
			}
		}

		/// <summary>
		/// Splits on spaces and tabs except inside double quotes, then drops the quotes. tap "big
		/// button" gives tap and big button, and text="Hi there" stays one word, text=Hi there.
		/// </summary>
		static string[] Words(string line)
		{
			List<string> words = new List<string>();
			int i = 0;
			while (i < line.Length)
			{
				if (line[i] == ' ' || line[i] == '\t') { i++; continue; }
				int start = i;
				bool quoted = false;
				while (i < line.Length && (quoted || (line[i] != ' ' && line[i] != '\t')))
				{
					if (line[i] == '"') quoted = !quoted;
					i++;
				}
				words.Add(line.Substring(start, i - start).Replace("\"", ""));
			}
			return words.ToArray();
		}

		static Camera MainCamera()
		{
			GameObject g = GameObject.Find("Camera") ?? GameObject.Find("Main Camera");
			if (g != null && g.GetComponent<Camera>() != null) return g.GetComponent<Camera>();
			foreach (GameObject o in Engine.Objects) if (o.activeInHierarchy && o.GetComponent<Camera>() != null) return o.GetComponent<Camera>();
			return null;
		}

		static Vector3 ScreenPoint(string name)
		{
			GameObject g = GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(o => o.name == name);
			if (g == null) { Engine.Print("error", "no object " + name); return Input.mousePosition; }
			return MainCamera().WorldToScreenPoint(g.transform.position);
		}

		static void Point(string[] w)
		{
			float x, y;
			// Two numbers after the verb are world coordinates at z 0, projected through the
			// camera. Otherwise the word names an object. With no word at all, the pointer stays
			// where it is.
			if (w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				&& float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
				Input.mousePosition = MainCamera().WorldToScreenPoint(new Vector3(x, y, 0));
			else if (w.Length > 1) Input.mousePosition = ScreenPoint(w[1]);
		}

		static Type Find(string name)
		{
			// Filled once, UnityEngine types first and then the game's. For a repeated name, the
			// first type seen wins.
			if (types.Count == 0)
				foreach (Assembly a in new[] { typeof(GameObject).Assembly, typeof(MyProject.Common.KidECook_globales).Assembly })
					foreach (Type t in a.GetTypes())
						if (typeof(Component).IsAssignableFrom(t) && !types.ContainsKey(t.Name)) types[t.Name] = t;
			Type found;
			return types.TryGetValue(name, out found) ? found : null;
		}

		/// <summary>Builds a scene from scenes/NAME.txt: one object a line, parents first.</summary>
		static void Build(string scene)
		{
			string file = Path.Combine(ScenesFolder, scene + ".txt");
			if (!File.Exists(file)) { Engine.Print("error", "no scene " + scene); return; }
			List<GameObject> made = new List<GameObject>();
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				string[] w = Words(line);
				// include NAME builds another scene file inline. Its objects are not in this
				// file's made list, so in= falls back to all engine objects to find them. A parent
				// must appear on an earlier line.
				if (w[0] == "include") { Build(w[1]); continue; }
				GameObject g = new GameObject(w[0]);
				made.Add(g);
				foreach (string token in w.Skip(1)) Apply(g, token, made);
			}
		}

		static float[] Numbers(string s)
		{
			return s.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
		}

		static void Apply(GameObject g, string token, List<GameObject> made)
		{
			int eq = token.IndexOf('=');
			string key = eq < 0 ? token : token.Substring(0, eq), value = eq < 0 ? "" : token.Substring(eq + 1);
			float[] n;
			switch (key)
			{
				case "in":
					// The latest object of that name made in this file wins, then the latest among
					// all engine objects. It is never the object itself.
					GameObject parent = made.LastOrDefault(o => o.name == value && o != g) ?? Engine.Objects.LastOrDefault(o => o.name == value && o != g);
					if (parent == null) Engine.Print("error", "no parent " + value + " for " + g.name);
					else g.transform.Attach(parent.transform);
					break;
				case "pos": n = Numbers(value); g.transform.localPosition = new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0); break;
				case "scale": n = Numbers(value); g.transform.localScale = new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 1); break;
				case "box": n = Numbers(value); Add<Collider>(g).size = new Vector3(n[0], n[1], 1); break;
				case "off": g.SetActive(false); break;
				case "hidden": Add<MeshRenderer>(g).enabled = false; break;
				case "sprite": Add<tk2dSprite>(g).spriteName = value; Add<MeshRenderer>(g); break;
				case "coll": Add<tk2dSprite>(g).Collection = tk2dSpriteCollectionData.Named(value); break;
				case "text": Add<tk2dTextMesh>(g).text = value; Add<tk2dTextMesh>(g).shown = value; Add<MeshRenderer>(g); break;
				case "alpha": Color c = Add<tk2dSprite>(g).color; c.a = float.Parse(value, CultureInfo.InvariantCulture); Add<tk2dSprite>(g).color = c; break;
				default:
					if (eq > 0) { Set(g, key, value); break; }
					Type t = Find(key);
					if (t == null) Engine.Print("error", "no component " + key + " on " + g.name);
					else if (!HasExactly(g, t)) g.AddComponent(t);
					break;
			}
		}

		/// <summary>
		/// name=value sets a public field or property of one of the object's components, as the editor would (an
		/// AudioClip by its path under Resources).
		/// </summary>
		static void Set(GameObject g, string name, string value)
		{
			// Children's components are listed but skipped by the gameObject test, so only the
			// object's own components are set. The first component with a public field of that
			// name is used, or else one with a writable property.
			foreach (Component c in g.GetComponentsInChildren<Component>(true))
			{
				FieldInfo f = c.gameObject == g ? c.GetType().GetField(name) : null;
				PropertyInfo p = c.gameObject == g && f == null ? c.GetType().GetProperty(name) : null;
				Type type = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
				if (type == null) continue;
				// An AudioClip value is a path under Resources, and an enum value is parsed by
				// member name. Anything else is converted culture-invariantly, so speed=1.5 gives
				// 1.5f for a float field.
				object v = type == typeof(AudioClip) ? Resources.Load<AudioClip>(value)
					: type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
				if (f != null) f.SetValue(c, v); else p.SetValue(c, v);
				return;
			}
			Engine.Print("error", "no field " + name + " on " + g.name);
		}

		static bool HasExactly(GameObject g, Type t)
		{
			foreach (Component c in g.GetComponentsInChildren<Component>(true)) if (c.gameObject == g && c.GetType() == t) return true;
			return false;
		}

		static T Add<T>(GameObject g) where T : Component
		{
			return g.GetComponent<T>() ?? g.AddComponent<T>();
		}
	}
}
