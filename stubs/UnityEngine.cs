// Stand-in for the Unity engine, the host of the game's scripts; not the engine itself. It holds only
// the members that the scripts call and does what they rely on: Awake when a component is added,
// Start once before its first Update, Update each frame on active objects, Invoke after scaled time,
// LoadLevel at the end of the frame, and PlayerPrefs kept in a file between runs. Engine is the
// player loop that the start drives; nothing is drawn and no sound is heard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return n.Length(); } }
		internal N.Vector3 n { get { return new N.Vector3(x, y, z); } }
		internal static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.n + b.n); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.n - b.n); }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target.n - current.n;
			return d.Length() <= maxDistanceDelta ? target : From(current.n + d / d.Length() * maxDistanceDelta);
		}
		public override string ToString() { return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	public struct Quaternion
	{
		internal N.Quaternion q;
		public static Quaternion identity { get { return new Quaternion { q = N.Quaternion.Identity }; } }
		internal static Quaternion Euler(double x, double y, double z)
		{
			return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll((float)y, (float)x, (float)z) };
		}
		// Turns about up, then pitches; no roll. A zero vector gives no rotation, as in Unity.
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			// The upwards argument is ignored in this stub; Unity uses it to set the roll.
			if (forward.magnitude == 0) return identity;
			var f = N.Vector3.Normalize(forward.n);
			return Euler(-Math.Asin(f.Y), Math.Atan2(f.X, f.Z), 0);
		}
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion { q = N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)) };
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public static void DontDestroyOnLoad(GameObject target) { Engine.kept.Add(target); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void Invoke(string methodName, float time) { Engine.invokes.Add((this, Engine.time + time, methodName)); }
		internal void Call(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public bool activeSelf { get { return active; } }
		/// <summary>
		/// SetActive only sets the flag here; Unity also calls OnEnable or OnDisable on the
		/// object's behaviours.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// Awake runs at once even on an inactive object in this stub; Unity delays Awake until the
		/// object is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			(c as MonoBehaviour)?.Call("Awake");
			return c;
		}
		public static GameObject FindWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.active && o.tag == tag); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward
		{
			get { return Vector3.From(N.Vector3.Transform(N.Vector3.UnitZ, rotation.q)); }
			set { rotation = Quaternion.LookRotation(value, Vector3.up); }
		}
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			const double degree = Math.PI / 180;
			rotation = new Quaternion { q = rotation.q * Quaternion.Euler(xAngle * degree, yAngle * degree, zAngle * degree).q };
		}
	}

	public class Camera : Component { public float fieldOfView = 60; }
	public class Light : Component { public float intensity; }
	public class Material { }
	public class SphereCollider : Component { public float radius = 0.5f; }

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}

	public struct RaycastHit { public Transform transform; public float distance; }

	public static class Physics
	{
		// The nearest sphere collider of an active object that the ray passes through.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			// The distance kept is the length along the ray to the sphere's centre; in Unity it is
			// the distance to the point where the ray meets the collider's surface.
			hitInfo = new RaycastHit { distance = float.MaxValue };
			var d = N.Vector3.Normalize(direction.n);
			foreach (var o in Engine.objects.Where(o => o.activeSelf && o.GetComponent<SphereCollider>() != null)) {
				var to = o.transform.position.n - origin.n;
				float along = N.Vector3.Dot(to, d);
				if (along > 0 && along < hitInfo.distance && (to - d * along).Length() <= o.GetComponent<SphereCollider>().radius)
					hitInfo = new RaycastHit { transform = o.transform, distance = along };
			}
			return hitInfo.transform != null;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed width here; Unity reports the real screen's width.
		/// </summary>
		public static int width = 1280;
		public static int sleepTimeout;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class PlayerPrefs
	{
		internal static string file;
		static Dictionary<string, int> ints;
		static Dictionary<string, int> Ints
		{
			get {
				return ints ??= File.Exists(file)
					? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
					: new Dictionary<string, int>();
			}
		}
		internal static void Open(string path) { file = path; ints = null; }
		public static int GetInt(string key, int defaultValue) { return Ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Ints[key] = value; }
		public static void Save() { File.WriteAllLines(file, Ints.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Engine.loading = index; }
		public static void LoadLevel(string name) { Engine.loading = Engine.scenes.First(s => s.Value.name == name).Key; }
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
		public static void Quit() { PlayerPrefs.Save(); Engine.quit = true; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	// The player loop: runs the frames of the loaded scene and loads the next scene at a frame's end.
	public static class Engine
	{
		public static Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
		public static List<GameObject> objects = new List<GameObject>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool quit;
		internal static List<GameObject> kept = new List<GameObject>();
		internal static List<(MonoBehaviour behaviour, float at, string method)> invokes = new List<(MonoBehaviour, float, string)>();
		internal static float time;
		internal static int loading = -1;

		public static void Reset(string prefsFile)
		{
			objects.Clear(); kept.Clear(); invokes.Clear(); keys.Clear();
			Time.timeScale = 1; time = 0; loading = -1; quit = false;
			PlayerPrefs.Open(prefsFile);
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (var b in Behaviours().Where(b => !b.started)) { b.started = true; b.Call("Start"); }
			foreach (var b in Behaviours()) b.Call("Update");
			foreach (var i in invokes.Where(i => i.at <= time).ToList()) { invokes.Remove(i); i.behaviour.Call(i.method); }
			keys.Clear();
			if (loading < 0) return;
			objects.RemoveAll(o => !kept.Contains(o));
			invokes.RemoveAll(i => !objects.Contains(i.behaviour.gameObject));
			Application.loadedLevel = loading;
			loading = -1;
			scenes[Application.loadedLevel].build();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; public int fontSize; }
	public class Scrollbar : Component { public float value; }
}
