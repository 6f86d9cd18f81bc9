// Stand-in for the Unity 4.6 engine: the scene, the frame loop and the engine's static services,
// with the few calls by which a host plays Unity's part (scenes, frames, keys, quit, the prefs file).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Object> destroyed = new List<Object>();
		internal static bool loading;
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		// Scripts on active objects that are enabled when their turn comes.
		internal static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()).Where(b => b.enabled && b.gameObject.activeInHierarchy);
		}

		// Awake, once, for each object that is active for the first time.
		internal static void WakeUp()
		{
			if (loading)
				return;
			foreach (GameObject o in objects.ToArray())
				if (!o.awake && o.activeInHierarchy)
				{
					o.awake = true;
					foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
						Call(b, "Awake", null);
				}
		}

		// Calls a method found by name on a script, private ones too; false when it has none.
		internal static bool Call(MonoBehaviour script, string name, object value)
		{
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
				if (m == null)
					continue;
				try
				{
					m.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { value });
				}
				catch (TargetInvocationException e)
				{
					Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + t.Name + "." + name + ")");
				}
				return true;
			}
			return false;
		}

		internal static void Send(GameObject target, string name, object value, bool needsReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToArray())
				received |= Call(b, name, value);
			if (!received && needsReceiver)
				Debug.Log("SendMessage " + name + " has no receiver!");
		}

		internal static void Frame()
		{
			if (Application.pending >= 0)
				Load();
			Time.frameCount++;
			// Every frame advances game time by exactly 0.02 seconds times timeScale in this stub,
			// while Unity's deltaTime is the measured duration of the last frame.
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Live())
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			Triggers();
			foreach (MonoBehaviour b in Live())
				Call(b, "Update", null);
			foreach (Routine r in routines.ToArray())
				r.Resume();
			foreach (MonoBehaviour b in Live())
				Call(b, "LateUpdate", null);
			foreach (Animation a in Object.FindObjectsOfType<Animation>())
				a.Tick();
			Input.down = KeyCode.None;
			foreach (Object o in destroyed)
			{
				if (o is Component c)
					c.gameObject.components.Remove(c);
				else
					objects.RemoveAll(g => Within(g.transform, (GameObject)o));
			}
			destroyed.Clear();
			if (Application.pending >= 0)
				Load();
		}

		static bool Within(Transform t, GameObject ancestor)
		{
			return t != null && (t.gameObject == ancestor || Within(t.parent, ancestor));
		}

		// Each object is told when its collider begins to overlap another.
		static void Triggers()
		{
			// Only OnTriggerEnter is sent in this stub; Unity also sends OnTriggerStay and
			// OnTriggerExit.
			BoxCollider[] boxes = Object.FindObjectsOfType<BoxCollider>().Where(c => c.enabled).ToArray();
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++)
					if (boxes[i].Overlaps(boxes[j]))
					{
						now.Add((boxes[i], boxes[j]));
						if (touching.Contains((boxes[i], boxes[j])))
							continue;
						Send(boxes[i].gameObject, "OnTriggerEnter", boxes[j], false);
						Send(boxes[j].gameObject, "OnTriggerEnter", boxes[i], false);
					}
			touching = now;
		}

		static void Load()
		{
			int index = Application.pending;
			Application.pending = -1;
			objects.Clear();
			routines.Clear();
			touching.Clear();
			destroyed.Clear();
			Application.loadedLevel = index;
			loading = true;
			Application.scenes[index].build();
			loading = false;
			WakeUp();
		}
	}

	internal class Routine
	{
		internal MonoBehaviour owner;
		internal IEnumerator steps;
		float until;
		int frame;

		// Ends when its object is no longer active, as Unity stops it.
		internal void Resume()
		{
			if (!owner.gameObject.activeInHierarchy || !Engine.objects.Contains(owner.gameObject))
				Engine.routines.Remove(this);
			else if (frame < Time.frameCount && Time.time >= until)
				Next();
		}

		internal void Next()
		{
			frame = Time.frameCount;
			bool more = false;
			try
			{
				more = steps.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log(e.GetType().Name + ": " + e.Message + " (" + owner.GetType().Name + " coroutine)");
			}
			if (!more)
				Engine.routines.Remove(this);
			else
				until = steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
		}
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		internal static List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static int pending = -1;

		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// In this stub the platform is always Android, whereas Unity reports the platform the
		/// player actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		// The host registers its scenes in build order.
		public static void AddScene(string name, Action build)
		{
			scenes.Add((name, build));
		}

		// Loads at the end of the frame.
		public static void LoadLevel(string name)
		{
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0)
				Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				LoadLevel(index);
		}

		public static void LoadLevel(int index)
		{
			pending = index;
		}

		// No browser here: the address is printed.
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		public static void RunFrame()
		{
			Engine.Frame();
		}

		public static void Quit()
		{
			foreach (MonoBehaviour b in Engine.Live())
				Engine.Call(b, "OnApplicationQuit", null);
			PlayerPrefs.Save();
		}
	}

	public static class Time
	{
		public const float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		internal static float time;
		internal static int frameCount;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		/// <summary>
		/// This stub holds a single key, so at most one key counts as down in a frame, unlike
		/// Unity.
		/// </summary>
		internal static KeyCode down;

		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && key == down;
		}

		// Down for the next frame.
		public static void PressKey(KeyCode key)
		{
			down = key;
		}
	}

	// In memory, and in the file that the host names: one "int key value" or "string key value" a line.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string file;

		public static void Load(string path)
		{
			file = path;
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					string[] parts = line.Split(' ', 3);
					prefs[parts[1]] = parts[0] == "int" ? int.Parse(parts[2]) : parts[2];
				}
		}

		public static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, prefs.Select(p => (p.Value is int ? "int " : "string ") + p.Key + " " + p.Value));
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Setting this has no effect in this stub, unlike Unity, where it controls when the device
		/// screen dims.
		/// </summary>
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Resources
	{
		// No assets ship: a blank placeholder of that name, outside the scene (missing art).
		public static Object Load(string path)
		{
			// This stub returns a new placeholder object for any path, where Unity returns null
			// when no asset exists at that path.
			return new GameObject(path, false);
		}

		public static T[] FindObjectsOfTypeAll<T>() where T : Object
		{
			return Engine.objects.Concat<Object>(Engine.objects.SelectMany(o => o.components)).OfType<T>().ToArray();
		}
	}
}
