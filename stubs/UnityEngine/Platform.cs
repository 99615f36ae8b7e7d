// Stand-in for Unity's audio, resources, saved preferences, application, device info, web requests, log and the
// Android bridge (not Unity itself). What a player would hear or see is printed as one line, a word first.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; internal set; }

		/// <summary>Reads a WAV file's name and length; the sound itself is not played here.</summary>
		internal static AudioClip Read(string file)
		{
			AudioClip clip = new AudioClip { name = Path.GetFileNameWithoutExtension(file) };
			byte[] b = File.ReadAllBytes(file);
			if (b.Length >= 44)
			{
				int byteRate = BitConverter.ToInt32(b, 28);
				if (byteRate > 0) clip.length = (b.Length - 44) / (float)byteRate;
			}
			return clip;
		}
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	public sealed class AudioListener : Behaviour { }

	public sealed class AudioSource : Behaviour
	{
		float end = -1f;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1f;
		public float volume { get; set; } = 1f;
		public AudioRolloffMode rolloffMode { get; set; }
		public bool isPlaying { get { return end >= 0f && (loop || Time.time < end); } }

		void Begin(AudioClip played)
		{
			if (played == null) return;
			Engine.Print("sound", played.name);
			end = Time.time + played.length;
		}

		public void Play() { Begin(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Begin(clip); }

		public void Stop()
		{
			if (isPlaying && clip != null) Engine.Print("stop", clip.name);
			end = -1f;
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	/// <summary>Assets under Resources/ beside the program: .txt files are text assets, .wav files audio clips.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

		static Object Read(string file)
		{
			Object o;
			if (loaded.TryGetValue(file, out o)) return o;
			if (file.EndsWith(".wav")) o = AudioClip.Read(file);
			else o = new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) };
			loaded[file] = o;
			return o;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(Root, path) + (systemTypeInstance == typeof(AudioClip) ? ".wav" : ".txt");
			return File.Exists(file) ? Read(file) : null;
		}

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			List<Object> list = new List<Object>();
			string dir = Path.Combine(Root, path), ext = systemTypeInstance == typeof(AudioClip) ? "*.wav" : "*.txt";
			if (Directory.Exists(dir))
			{
				string[] files = Directory.GetFiles(dir, ext, SearchOption.AllDirectories);
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string f in files) list.Add(Read(f));
			}
			return list.ToArray();
		}

		public static T[] LoadAll<T>(string path) where T : Object { return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o); }
	}

	/// <summary>Saved values in a file under Application.persistentDataPath, written at each change.</summary>
	public class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string File_ { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(File_))
					foreach (string line in File.ReadAllLines(File_))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
					}
				return values;
			}
		}

		internal static void Forget() { values = null; }

		static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add(kv.Key + "\t" + kv.Value.Replace("\n", "\\n"));
			File.WriteAllLines(File_, lines);
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static int GetInt(string key) { int i; string v; return Values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : 0; }
		public static string GetString(string key) { string v; return Values.TryGetValue(key, out v) ? v : ""; }
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); Save(); }
		public static void SetString(string key, string value) { Values[key] = value; Save(); }
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11 }

	public enum SystemLanguage { Chinese = 6, Dutch = 9, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22, Portuguese = 28, Russian = 30, Spanish = 34, Unknown = 42 }

	public class Application
	{
		static string dataPath;

		/// <summary>Where saved values live: KIDECOOK_DATA, else a folder in the user's local data.</summary>
		public static string persistentDataPath
		{
			get
			{
				return dataPath ?? Environment.GetEnvironmentVariable("KIDECOOK_DATA")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "KidECook");
			}
			// Unity's persistentDataPath has no setter; here it can be set, and the cached
			// preferences are then dropped so the next read uses the new folder.
			set { dataPath = value; PlayerPrefs.Forget(); }
		}

		/// <summary>English unless KIDECOOK_LANGUAGE names another language.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				SystemLanguage l;
				return Enum.TryParse(Environment.GetEnvironmentVariable("KIDECOOK_LANGUAGE"), out l) ? l : SystemLanguage.English;
			}
		}

		/// <summary>
		/// Always Android in this stub, whatever the host; Unity reports the platform the player
		/// actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate { get; set; }

		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.LoadLevel(levelName); }
		public static void OpenURL(string url) { Engine.Print("url", url); }
		/// <summary>
		/// Only sets Engine.QuitAsked and prints; Unity's Quit ends the player.
		/// </summary>
		public static void Quit() { Engine.QuitAsked = true; Engine.Print("quit", "the application"); }
	}

	public sealed class SystemInfo
	{
		/// <summary>
		/// A fixed "host" here, where Unity gives the device's model.
		/// </summary>
		public static string deviceModel { get { return "host"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
	}

	/// <summary>A real HTTP GET, through the machine's proxy setting (http_proxy) where there is one.</summary>
	public sealed class WWW : IDisposable
	{
		readonly System.Threading.Tasks.Task task;

		/// <summary>The proxy named by http_proxy (or HTTP_PROXY) at the time of the request, if any.</summary>
		static HttpClient Client()
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
			HttpClientHandler handler = new HttpClientHandler();
			if (!string.IsNullOrEmpty(proxy)) handler.Proxy = new System.Net.WebProxy(proxy);
			else handler.UseProxy = false;
			return new HttpClient(handler);
		}

		public WWW(string url)
		{
			task = System.Threading.Tasks.Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage r = await Client().GetAsync(url);
					text = await r.Content.ReadAsStringAsync();
					if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
				catch (Exception e) { error = e.Message; text = ""; }
			});
		}

		public bool isDone { get { return task.IsCompleted; } }
		public string text { get; private set; }
		public string error { get; private set; }
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
		public void Dispose() { }
	}

	public class Debug
	{
		public static void Log(object message) { Engine.Print("log", message + ""); }
		/// <summary>
		/// Warnings and errors print the same log line as Log, while Unity records each with its
		/// own severity.
		/// </summary>
		public static void LogWarning(object message) { Engine.Print("log", message + ""); }
		public static void LogError(object message) { Engine.Print("log", message + ""); }
	}

	public delegate void AndroidJavaRunnable();

	/// <summary>The Android bridge is a device: each call is printed and answers with a default value.</summary>
	public class AndroidJavaObject : IDisposable
	{
		readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		static string Args(object[] args)
		{
			return args == null ? "" : string.Join(", ", Array.ConvertAll(args, a => a is object[] ? "[" + Args((object[])a) + "]" : a + ""));
		}

		public void Call(string methodName, params object[] args)
		{
			Engine.Print("android", className + "." + methodName + "(" + Args(args) + ")");
			foreach (object a in args)
				if (a is AndroidJavaRunnable) ((AndroidJavaRunnable)a)();
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Engine.Print("android", className + "." + methodName + "(" + Args(args) + ")");
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
			// Answers default(ReturnType) without calling anything, where Unity calls the Java
			// static method and returns its result.
			return default(ReturnType);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			// No Java field is read: asking for an AndroidJavaObject gives a new object named
			// after the class and field, and any other type gives its default, whereas Unity
			// returns the field's value.
			return typeof(FieldType) == typeof(AndroidJavaObject) ? (FieldType)(object)new AndroidJavaObject(className + "." + fieldName) : default(FieldType);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
