// Stand-in for the Unity engine's player loop (not Unity itself): the live objects, the frame (Start, Update,
// coroutines, deferred Destroy, level loads) and the printed lines that say what a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Where the printed lines go; the host points it at its console and its own list.</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> SceneBuilder;
		public static int Errors;
		public static bool QuitAsked;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		static string pendingLevel;
		static AsyncOperation pendingOperation;
		static bool loading;

		public static void Print(string word, string text) { Output(word + " " + text); }

		/// <summary>Forgets every object, coroutine and input state: a new run of the program.</summary>
		public static void Reset()
		{
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); doomed.Clear(); kept.Clear();
			pendingLevel = null; pendingOperation = null; loading = false; QuitAsked = false; Errors = 0;
			Time.Reset(); Input.Reset(); Random.InitState(1);
		}

		/// <summary>The live objects, in the order they were made.</summary>
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		public static int RunningCoroutines { get { return coroutines.Count; } }

		/// <summary>True while a coroutine waits for game time, a web request or a level load, or a sound plays once.</summary>
		public static bool Waiting
		{
			get
			{
				foreach (Coroutine c in coroutines)
					if (c.wait is WaitForSeconds || c.wait is WWW || c.wait is AsyncOperation) return true;
				foreach (GameObject g in objects)
					foreach (Component k in g.components)
						if (k is AudioSource a && !a.loop && a.isPlaying) return true;
				return pendingLevel != null;
			}
		}

		internal static void Register(GameObject g) { objects.Add(g); }

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			behaviours.Add(b);
			if (!loading && c.gameObject.activeInHierarchy) Awake(b);
		}

		internal static void Awake(MonoBehaviour b)
		{
			if (b.awoken) return;
			b.awoken = true;
			// Only Awake is sent when a script wakes, and no script ever receives OnEnable or
			// OnDisable in this stub, unlike Unity, which sends OnEnable right after Awake and
			// again each time the script is enabled.
			Send(b, "Awake");
		}

		internal static void Activated(GameObject g)
		{
			if (loading) return;
			foreach (MonoBehaviour b in g.GetComponentsInChildren<MonoBehaviour>()) Awake(b);
		}

		/// <summary>Builds a scene: objects made between BeginLoad and EndLoad awake together, in order.</summary>
		public static void BeginLoad() { loading = true; }

		public static void EndLoad()
		{
			loading = false;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.gameObject.activeInHierarchy) Awake(b);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo Method(Type t, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((t, name), out m)) return m;
			for (Type k = t; k != null && m == null; k = k.BaseType)
				foreach (MethodInfo i in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (i.Name == name) { m = i; break; }
			methods[(t, name)] = m;
			return m;
		}

		internal static object Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = Method(b.GetType(), message);
			if (m == null || m.GetParameters().Length != args.Length) return null;
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e) { Fail(e.InnerException); }
			return null;
		}

		internal static void Fail(Exception e)
		{
			Errors++;
			string at = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Print("error", e.GetType().Name + ": " + e.Message + " " + at);
		}

		static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		/// <summary>One frame: Start for new scripts, Update, coroutines, then deferred destroys and level loads.</summary>
		public static void Frame()
		{
			Time.Advance();
			Input.BeginFrame();
			// Start is invoked like any other message and the value it returns is dropped, so a
			// Start declared as an IEnumerator never runs its body here, unlike Unity, which runs
			// such a Start as a coroutine.
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.started && b.awoken && Live(b)) { b.started = true; Send(b, "Start"); }
			// Update is the only message sent every frame; LateUpdate and FixedUpdate are never
			// sent in this stub, unlike Unity, which sends LateUpdate after Update each frame and
			// FixedUpdate on its physics steps.
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Live(b)) Send(b, "Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
				if (c.Ready()) c.Step();
			}
			coroutines.RemoveAll(c => c.done);
			Input.EndFrame();
			Flush();
			if (pendingLevel != null) Load();
		}

		internal static void Destroy(Object o) { if (o != null && !doomed.Contains(o)) doomed.Add(o); }

		static void Flush()
		{
			while (doomed.Count > 0)
			{
				Object[] list = doomed.ToArray();
				doomed.Clear();
				foreach (Object o in list) Kill(o);
			}
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g != null)
			{
				foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
				foreach (Component c in g.components.ToArray()) Kill(c);
				g.destroyed = true;
				objects.Remove(g);
				kept.Remove(g);
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				return;
			}
			Component k = o as Component;
			o.destroyed = true;
			if (k == null) return;
			k.gameObject.components.Remove(k);
			MonoBehaviour b = k as MonoBehaviour;
			if (b == null) return;
			behaviours.Remove(b);
			if (b.awoken) Send(b, "OnDestroy");
		}

		internal static void Keep(Object o)
		{
			GameObject g = o as GameObject ?? (o as Component)?.gameObject;
			if (g != null) kept.Add(g.transform.root.gameObject);
		}

		internal static AsyncOperation LoadLevel(string name)
		{
			pendingLevel = name;
			pendingOperation = new AsyncOperation();
			return pendingOperation;
		}

		static void Load()
		{
			string name = pendingLevel;
			AsyncOperation op = pendingOperation;
			pendingLevel = null;
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !kept.Contains(g)) Destroy(g);
			Flush();
			coroutines.RemoveAll(c => c.owner.destroyed);
			BeginLoad();
			try { SceneBuilder?.Invoke(name); }
			finally { EndLoad(); }
			Print("scene", name);
			op.isDone = true;
			// OnLevelWasLoaded is sent with no argument, so a script that declares Unity's form,
			// OnLevelWasLoaded(int level), fails the parameter-count check in Send and is skipped
			// here, whereas Unity calls it with the level index.
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (Live(b)) Send(b, "OnLevelWasLoaded");
		}

		/// <summary>Sends OnApplicationPause to every live script, as the device does on leaving or coming back.</summary>
		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (Live(b)) Send(b, "OnApplicationPause", paused);
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	/// <summary>A running coroutine: resumed each frame once what it yielded is over.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly IEnumerator routine;
		internal readonly MonoBehaviour owner;
		internal object wait;
		internal float until;
		internal int frame;
		internal bool done;

		internal Coroutine(IEnumerator routine, MonoBehaviour owner) { this.routine = routine; this.owner = owner; }

		internal bool Ready()
		{
			if (Time.frameCount <= frame) return false;
			if (wait is WaitForSeconds) return Time.time >= until;
			if (wait is Coroutine) return ((Coroutine)wait).done;
			if (wait is WWW) return ((WWW)wait).isDone;
			if (wait is AsyncOperation) return ((AsyncOperation)wait).isDone;
			return true;
		}

		internal void Step()
		{
			try
			{
				if (!routine.MoveNext()) { done = true; return; }
			}
			catch (Exception e) { done = true; Engine.Fail(e); return; }
			wait = routine.Current;
			frame = Time.frameCount;
			WaitForSeconds w = wait as WaitForSeconds;
			if (w != null) until = Time.time + w.seconds;
		}
	}
}
