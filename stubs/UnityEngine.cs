/*
 * Stand-in for the Unity engine (namespace UnityEngine), which no registry serves: only the members
 * that src/ calls, and Engine, through which the host plays Unity's part (build settings, frames,
 * keys, the pointer, scene loads). It draws nothing: a scene is the objects its build code makes,
 * and a name that a script finds but the scene lacks gets a blank placeholder object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		public static void Destroy (Object o) { Engine.Destroy (o); }

		public static void DontDestroyOnLoad (Object o) {
			(o as GameObject ?? ((Component)o).gameObject).kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = (Transform)AddComponent (typeof (Transform));
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive (bool value) { active = value; }

		/// <summary>
		/// The scene files are not part of this project, so a component the object lacks is added
		/// fresh and enabled, as its scene would hold it.
		/// </summary>
		public T GetComponent<T> () where T : Component {
			T found = GetComponents<T> ().FirstOrDefault ();
			if (found != null || typeof (T).IsAbstract) return found;
			return (T)AddComponent (typeof (T));
		}

		public T[] GetComponents<T> () where T : Component { return components.OfType<T> ().ToArray (); }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type, true);
			c.name = name;
			c.gameObject = this;
			components.Add (c);
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (r.type.IsInstanceOfType)) AddComponent (r.type);
			return c;
		}

		/// <summary>Calls the method on every script of this object, private ones too.</summary>
		public void SendMessage (string methodName, object value = null) {
			bool received = false;
			foreach (MonoBehaviour mb in GetComponents<MonoBehaviour> ())
				if (!mb.destroyed) received |= Engine.Call (mb, methodName, value == null ? new object[0] : new[] { value });
			if (!received) Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>The active object of that name; an inactive one is not found.</summary>
		public static GameObject Find (string name) {
			GameObject any = null;
			foreach (GameObject go in Engine.objects) {
				if (go.name != name || go.destroyed) continue;
				if (go.activeInHierarchy) return go;
				any = go;
			}
			// Unity's GameObject.Find returns null whenever no active object has the name. Here a
			// name with no object at all gets a new blank object, and null comes back only when
			// the name exists but is inactive.
			return any == null ? new GameObject (name) : null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class Transform : Component {
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 lossyScale {
			get { return parentTransform == null ? localScale : Vector3.Scale (parentTransform.lossyScale, localScale); }
		}

		/// <summary>World position: a child moves and scales with its parent.</summary>
		public Vector3 position {
			// Rotation plays no part here. Unity's position also turns a child's offset by its
			// parent's rotation, while eulerAngles here is a plain stored field.
			get { return parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale (parentTransform.lossyScale, localPosition); }
			set { localPosition = parentTransform == null ? value : Divide (value - parentTransform.position, parentTransform.lossyScale); }
		}

		/// <summary>Setting the parent keeps the world position and scale.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position, scale = lossyScale;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = world;
				localScale = value == null ? scale : Divide (scale, value.lossyScale);
			}
		}

		public Transform Find (string name) {
			Transform child = children.FirstOrDefault (c => c.gameObject.name == name && !c.destroyed);
			// Unity's Transform.Find returns null for a missing child; this adds a blank child of
			// that name instead.
			if (child == null) {
				child = new GameObject (name).transform;
				child.parent = this;
			}
			return child;
		}

		static Vector3 Divide (Vector3 a, Vector3 b) {
			for (int i = 0; i < 3; i++)
				if (b [i] != 0) a [i] /= b [i];
			return a;
		}
	}

	public class SpriteRenderer : Behaviour {
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		int from;
		/// <summary>Seconds since Play (re)started the clip; clips are blank, so it runs on until Stop.</summary>
		public float time { get { return isPlaying ? (Engine.frame - from) * Time.deltaTime : 0f; } }
		public void Play () { isPlaying = true; from = Engine.frame; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip) { isPlaying = true; }
	}

	public class Animator : Behaviour {
		/// <summary>The state last asked for by Play (the stand-in's own record of it).</summary>
		public string state;
		public void Rebind () { state = null; }
		public void Play (string stateName) { state = stateName; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Collider : Behaviour {
	}

	/// <summary>1 x 1, times the object's scale.</summary>
	public class BoxCollider : Collider {
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class Camera : Behaviour {
		public static readonly Camera main = new Camera ();

		/// <summary>One screen unit is one world unit.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static Vector3 mousePosition { get { return Engine.pointer; } }
		public static bool GetKey (KeyCode key) { return Engine.held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return Engine.pressed.Contains (key); }
	}

	public static class Cursor {
		public static bool visible = true;
	}

	public static class Debug {
		public static void Log (object message) { Engine.Print ("log: " + message); }
		public static void LogWarning (object message) { Engine.Print ("warning: " + message); }
		public static void LogError (object message) { Engine.Print ("error: " + message); }
	}

	public static class Time {
		/// <summary>
		/// Fixed at 0.02 s, one Engine frame; Unity's deltaTime varies from frame to frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
	}

	public sealed class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Application {
		/// <summary>
		/// There is no range check here: an index outside Scenes fails when the load runs at the
		/// end of the frame, where Unity logs an error instead.
		/// </summary>
		public static void LoadLevel (int index) { Engine.next = index; }

		public static void LoadLevel (string name) {
			int index = Engine.Scenes.FindIndex (s => s.name == name);
			if (index < 0) Debug.LogError ("Level '" + name + "' is not in the build settings");
			else Engine.next = index;
		}

		public static void OpenURL (string url) { Engine.Print ("url: " + url); }

		public static void Quit () {
			Engine.Print ("quit");
			Engine.quit = true;
		}
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		/// <summary>
		/// Values live only in memory for the run, and Engine.Reset clears them; Unity keeps
		/// PlayerPrefs on disk between runs. Only ints are supported.
		/// </summary>
		public static int GetInt (string key) { int value; return ints.TryGetValue (key, out value) ? value : 0; }
		public static void SetInt (string key, int value) { ints [key] = value; }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }

		public float this [int i] {
			get { return i == 0 ? x : i == 1 ? y : z; }
			set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color (1f, 1f, 1f, 1f); } }

		public static Color Lerp (Color from, Color to, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return new Color (from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public static implicit operator Color (Color32 c) { return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static implicit operator Color32 (Color c) {
			return new Color32 (Byte (c.r), Byte (c.g), Byte (c.b), Byte (c.a));
		}

		static byte Byte (float f) { return (byte)Math.Round (Math.Clamp (f, 0f, 1f) * 255f); }
	}

	/// <summary>
	/// The host's side of the engine: build settings, frames of 0.02 s, keys, the pointer and what
	/// the game prints.
	/// </summary>
	public static class Engine {
		/// <summary>Build settings: each scene's name and the code that makes its objects.</summary>
		public static readonly List<(string name, Action build)> Scenes = new List<(string name, Action build)> ();
		public static TextWriter Out = Console.Out;
		public static readonly List<string> Lines = new List<string> ();
		public static bool quit;
		public static int scene = -1;
		internal static int frame;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), pressed = new HashSet<KeyCode> ();
		internal static Vector3 pointer;
		internal static int next = -1;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public int wake; }
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static GameObject grabbed;
		static bool grabbing, letting;

		public static void Print (string line) {
			Lines.Add (line);
			Out.WriteLine (line);
		}

		/// <summary>Empties the world: no scene, no objects, no saved prefs, frame 0.</summary>
		public static void Reset () {
			objects.Clear ();
			routines.Clear ();
			touching.Clear ();
			held.Clear ();
			pressed.Clear ();
			PlayerPrefs.ints.Clear ();
			Lines.Clear ();
			quit = false;
			scene = next = -1;
			frame = 0;
			grabbed = null;
			grabbing = letting = false;
		}

		/// <summary>The object of that name, active or not, without making a placeholder.</summary>
		public static GameObject Lookup (string name) {
			return objects.Where (o => o.name == name && !o.destroyed).OrderBy (o => !o.activeInHierarchy).FirstOrDefault ();
		}

		public static void KeyDown (KeyCode key) { held.Add (key); pressed.Add (key); }
		public static void KeyUp (KeyCode key) { held.Remove (key); }

		/// <summary>Presses the pointer on the object at a world point; the next frame sends OnMouseDown.</summary>
		public static void PointerDown (GameObject target, Vector3 at) {
			grabbed = target;
			pointer = at;
			grabbing = true;
		}
		public static void PointerMove (Vector3 to) { pointer = to; }
		public static void PointerUp () { letting = true; }

		public static void Run (float seconds) {
			for (int n = (int)Math.Round (seconds / Time.deltaTime); n > 0 && !quit; n--) Step ();
		}

		/// <summary>
		/// One frame: Start for new scripts, triggers, the pointer, Update, coroutines; then what was
		/// destroyed goes, and a scene asked for loads.
		/// </summary>
		public static void Step () {
			foreach (MonoBehaviour mb in Live ())
				if (!mb.started && Alive (mb)) {
					mb.started = true;
					// Scripts get only Start, Update and the trigger and mouse messages; Unity
					// would also call Awake and OnEnable, which scripts here never receive.
					Call (mb, "Start");
				}
			Physics ();
			Pointer ();
			foreach (MonoBehaviour mb in Live ())
				if (mb.started && Alive (mb)) Call (mb, "Update");
			foreach (Routine r in routines.ToArray ())
				if (r.owner.destroyed) routines.Remove (r);
				else if (frame >= r.wake) Advance (r);
			pressed.Clear ();
			Sweep ();
			if (next >= 0) LoadNow ();
			frame++;
		}

		static bool Alive (MonoBehaviour mb) { return mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Live () {
			return objects.Where (o => !o.destroyed && o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ()).Where (Alive).ToList ();
		}

		/// <summary>Calls the named method if the script has one; an IEnumerator runs as a coroutine.</summary>
		internal static bool Call (MonoBehaviour mb, string name, params object[] args) {
			MethodInfo method;
			var key = (mb.GetType (), name, args.Length);
			if (!methods.TryGetValue (key, out method)) {
				for (Type t = mb.GetType (); t != null && method == null; t = t.BaseType)
					method = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == args.Length);
				methods [key] = method;
			}
			if (method == null) return false;
			try {
				IEnumerator body = method.Invoke (mb, args) as IEnumerator;
				if (body != null) {
					Routine r = new Routine { owner = mb, body = body };
					routines.Add (r);
					Advance (r);
				}
			} catch (TargetInvocationException e) {
				Fail (e.InnerException);
			}
			return true;
		}

		static void Advance (Routine r) {
			try {
				if (r.body.MoveNext ()) {
					WaitForSeconds wait = r.body.Current as WaitForSeconds;
					// Waits round up to whole 0.02 s frames, at least one. WaitForSeconds(0.05)
					// resumes 3 frames later, at 0.06 s, where Unity resumes once 0.05 s has
					// passed. The 0.001 keeps a float quotient just above a whole number from
					// adding a frame.
					r.wake = frame + (wait == null ? 1 : Math.Max (1, (int)Math.Ceiling (wait.seconds / Time.deltaTime - 0.001)));
					return;
				}
			} catch (Exception e) {
				Fail (e);
			}
			routines.Remove (r);
		}

		/// <summary>As in Unity, a script's exception is printed and the game goes on.</summary>
		static void Fail (Exception e) {
			Print ("exception: " + e.GetType ().Name + ": " + e.Message + " " + e.StackTrace.Split ('\n') [0].Trim ());
		}

		static Collider EnabledCollider (GameObject o) {
			return o.destroyed || !o.activeInHierarchy ? null : o.GetComponents<Collider> ().FirstOrDefault (c => c.enabled && !c.destroyed);
		}

		/// <summary>
		/// Overlapping enabled colliders (size times scale around the world position): OnTriggerEnter
		/// on the first frame of contact, OnTriggerStay after, to the scripts of both objects.
		/// </summary>
		static void Physics () {
			// Unity sends trigger messages only when one collider is a trigger and one of the pair
			// has a Rigidbody. Here any two enabled colliders that overlap in x and y exchange
			// them, with z and rotation ignored.
			List<Collider> colliders = objects.Select (EnabledCollider).Where (c => c != null).ToList ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders [i], b = colliders [j];
					if (!Overlap (a, b)) continue;
					now.Add ((a, b));
					string message = touching.Contains ((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					Send (a.gameObject, message, b);
					Send (b.gameObject, message, a);
				}
			touching = now;
		}

		static bool Overlap (Collider a, Collider b) {
			Vector3 pa = a.transform.position, pb = b.transform.position;
			Vector3 sa = a.transform.lossyScale, sb = b.transform.lossyScale;
			return Math.Abs (pa.x - pb.x) * 2 < Math.Abs (sa.x) + Math.Abs (sb.x) && Math.Abs (pa.y - pb.y) * 2 < Math.Abs (sa.y) + Math.Abs (sb.y);
		}

		static void Pointer () {
			if (grabbed == null) return;
			if (grabbing) {
				grabbing = false;
				Mouse ("OnMouseDown");
			} else if (letting) {
				letting = false;
				Mouse ("OnMouseUp");
				grabbed = null;
			} else {
				Mouse ("OnMouseDrag");
			}
		}

		static void Mouse (string message) {
			if (EnabledCollider (grabbed) != null) Send (grabbed, message, null);
		}

		static void Send (GameObject target, string message, Collider other) {
			foreach (MonoBehaviour mb in target.GetComponents<MonoBehaviour> ())
				if (!mb.destroyed) {
					if (other == null) Call (mb, message);
					else Call (mb, message, other);
				}
		}

		internal static void Destroy (Object o) {
			if (o == null) return;
			o.destroyed = true;
			GameObject go = o as GameObject;
			if (go == null) return;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (GameObject child in objects.Where (c => c.transform.parent == go.transform).ToList ()) Destroy (child);
		}

		static void Sweep () {
			foreach (GameObject go in objects.Where (o => o.destroyed).ToList ()) {
				go.transform.parent = null;
				objects.Remove (go);
			}
			foreach (GameObject go in objects) go.components.RemoveAll (c => c.destroyed);
		}

		static GameObject Root (GameObject go) { return go.transform.parent == null ? go : Root (go.transform.parent.gameObject); }

		/// <summary>Every object not kept by DontDestroyOnLoad goes, then the scene is built.</summary>
		static void LoadNow () {
			int index = next;
			next = -1;
			foreach (GameObject go in objects.Where (o => !Root (o).kept).ToList ()) Destroy (go);
			Sweep ();
			routines.RemoveAll (r => r.owner.destroyed);
			touching.Clear ();
			grabbed = null;
			scene = index;
			Print ("scene: " + index + " " + Scenes [index].name);
			Scenes [index].build ();
		}
	}
}

namespace UnityEngine.SocialPlatforms {
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Color color = Color.white;
	}
}
