// Stand-in for the Unity 4 engine, not the engine: it draws nothing. It runs frames, messages,
// coroutines, scene loads and trigger overlaps for the game's scripts; Host is the side the
// program that starts the game uses to lay out scenes, feed input and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public enum SendMessageOptions { DontRequireReceiver }
	public enum PlayMode { StopAll }
	public enum KeyCode { Escape }

	/// <summary>
	/// A point or direction in the scene.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	/// <summary>
	/// A rotation; Euler turns about Z, then X, then Y, in degrees.
	/// </summary>
	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		public static Quaternion Euler (float x, float y, float z) { return Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z); }
		static Quaternion Turn (float ax, float ay, float az, float degrees) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	/// <summary>
	/// A colour with alpha.
	/// </summary>
	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	/// <summary>
	/// Base of everything in a scene; Instantiate, Destroy and DontDestroyOnLoad act on game objects.
	/// </summary>
	public class Object {
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name);
			clone.tag = source.tag;
			clone.components.Clear();
			foreach(Component c in source.components){
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform = clone.GetComponent<Transform>();
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy (Object obj) {
			Host.dead.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}
	}

	/// <summary>
	/// An object in the scene holding components; only active ones run.
	/// </summary>
	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			bool enabling = value && !active;
			active = value;
			if(enabling) SendMessage("OnEnable", null, SendMessageOptions.DontRequireReceiver);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the method of that name, public or private, on every component that has one.
		/// </summary>
		public void SendMessage (string methodName, object value, SendMessageOptions options) {
			foreach(Component c in components.ToArray()) Host.Call(c, methodName, value);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Host.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	/// <summary>
	/// A part of a game object.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	/// <summary>
	/// A script: Start, FixedUpdate, Update and the messages it is sent are called by name.
	/// </summary>
	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Host.Begin(this, (IEnumerator)method.Invoke(this, null));
		}
	}

	/// <summary>
	/// Position and rotation; a child's position follows its parent's.
	/// </summary>
	public class Transform : Component {
		public Transform parent;
		public Quaternion rotation = Quaternion.identity;
		private Vector3 local;

		public Vector3 position {
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }

		public void Translate (float x, float y, float z) {
			position += rotation * new Vector3(x, y, z);
		}
	}

	/// <summary>
	/// Moves its object by velocity each frame.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	/// <summary>
	/// A trigger sphere; OnTriggerEnter goes to both objects when two first overlap.
	/// </summary>
	public class Collider : Component {
		public float radius = 0.5f;
	}

	/// <summary>
	/// A sound, known by name.
	/// </summary>
	public class AudioClip : Object {}

	/// <summary>
	/// Plays nothing; remembers the last clip played and whether it is muted.
	/// </summary>
	public class AudioSource : Component {
		public bool mute;
		public AudioClip lastPlayed;
		public void PlayOneShot (AudioClip clip) { lastPlayed = clip; }
	}

	/// <summary>
	/// An animation, known by name.
	/// </summary>
	public class AnimationClip : Object {}

	/// <summary>
	/// One clip's playback settings.
	/// </summary>
	public class AnimationState {
		public float speed = 1;
	}

	/// <summary>
	/// Remembers the clip playing and each clip's speed.
	/// </summary>
	public class Animation : Component {
		public string playing;
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] {
			get {
				if(!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play (string animation, PlayMode mode) { playing = animation; }
	}

	/// <summary>
	/// Yielded by a coroutine to wait that many seconds of scaled time.
	/// </summary>
	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// The frame's scaled time.
	/// </summary>
	public static class Time {
		public static float timeScale = 1.0f;
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// What the host pressed for this frame.
	/// </summary>
	public static class Input {
		internal static bool mouse;
		internal static KeyCode? key;
		public static bool GetMouseButton (int button) { return button == 0 && mouse; }
		public static bool GetKeyDown (KeyCode code) { return key == code; }
	}

	/// <summary>
	/// Random numbers: the int form leaves out max, the float form takes it in.
	/// </summary>
	public static class Random {
		private static readonly System.Random source = new System.Random();
		public static int Range (int min, int max) { return source.Next(min, max); }
		public static float Range (float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	/// <summary>
	/// Prints a line.
	/// </summary>
	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	/// <summary>
	/// Scene loads at the end of the frame, quitting, and the save folder.
	/// </summary>
	public static class Application {
		internal static string next;
		public static string loadedLevelName { get; internal set; }
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Game");
		public static void LoadLevel (string name) { next = name; }
		public static void Quit () { Host.quit = true; }
	}

	/// <summary>
	/// Settings kept in memory for this run.
	/// </summary>
	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt (string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}

	/// <summary>
	/// The player's side of the engine: the scene builder, the frame loop and the objects in play.
	/// </summary>
	public static class Host {
		public static Action<string> BuildScene;
		public static bool quit;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> dead = new List<GameObject>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		private class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wait;
		}

		/// <summary>
		/// Starts afresh, as a new run of the program does, and lays out the first scene.
		/// </summary>
		public static void Start (Action<string> buildScene, string firstScene) {
			objects.Clear();
			dead.Clear();
			routines.Clear();
			touching.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1.0f;
			quit = false;
			Application.next = null;
			BuildScene = buildScene;
			Load(firstScene);
		}

		/// <summary>
		/// Drops every object not kept by DontDestroyOnLoad and lays out the named scene.
		/// </summary>
		public static void Load (string scene) {
			objects.RemoveAll(o => !o.kept);
			Application.loadedLevelName = scene;
			BuildScene(scene);
		}

		public static void Frame (float seconds, bool mouse, KeyCode? key) {
			Input.mouse = mouse;
			Input.key = key;
			Time.deltaTime = seconds * Time.timeScale;
			Each("Start");
			if(Time.timeScale > 0) Each("FixedUpdate");
			Each("Update");
			foreach(Routine r in routines.ToArray()){
				if(!objects.Contains(r.owner.gameObject)) routines.Remove(r);
				else if(r.owner.gameObject.activeInHierarchy && (r.wait -= Time.deltaTime) <= 0) Step(r);
			}
			List<GameObject> live = objects.FindAll(o => o.activeInHierarchy);
			foreach(GameObject o in live){
				Rigidbody body = o.GetComponent<Rigidbody>();
				if(body != null) o.transform.position += body.velocity * Time.deltaTime;
			}
			Overlaps(live.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList());
			objects.RemoveAll(dead.Contains);
			dead.Clear();
			Input.mouse = false;
			Input.key = null;
			if(Application.next != null){
				string scene = Application.next;
				Application.next = null;
				Load(scene);
			}
		}

		/// <summary>
		/// Start goes once to each script not yet started; other methods to the started ones.
		/// </summary>
		private static void Each (string method) {
			foreach(GameObject o in objects.ToArray())
				foreach(MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
					if(o.activeInHierarchy && b.started != (method == "Start")){
						b.started = true;
						Call(b, method, null);
					}
		}

		private static void Overlaps (List<Collider> colliders) {
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for(int i = 0; i < colliders.Count; i++)
				for(int j = i + 1; j < colliders.Count; j++){
					Collider a = colliders[i], b = colliders[j];
					Vector3 d = a.transform.position - b.transform.position;
					float reach = a.radius + b.radius;
					if(d.x * d.x + d.y * d.y + d.z * d.z >= reach * reach) continue;
					now.Add((a, b));
					if(touching.Contains((a, b))) continue;
					a.gameObject.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
					b.gameObject.SendMessage("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
				}
			touching = now;
		}

		internal static void Call (Component target, string name, object value) {
			Type type = target.GetType();
			MethodInfo method;
			if(!methods.TryGetValue((type, name), out method))
				methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null) method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		/// <summary>
		/// Runs a coroutine to its first yield; the frame loop runs the rest.
		/// </summary>
		internal static void Begin (MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		private static void Step (Routine r) {
			if(r.steps.MoveNext()){
				WaitForSeconds wait = r.steps.Current as WaitForSeconds;
				r.wait = wait == null ? 0 : wait.seconds;
			}
			else routines.Remove(r);
		}
	}
}
