// Stand-in for the Unity 4 engine (UnityEngine), written from the scripts' calls: not Unity. It holds
// only what the scripts call and what a host needs to set a scene up and drive it: objects and
// components, one frame of Unity's loop (Engine.Step), box triggers and a CharacterController that
// stops at solid boxes. Nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Only a null reference tests false here; in Unity an object that has been destroyed tests
		/// false too.
		/// </summary>
		public static implicit operator bool (Object o) => o != null;
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag here, while Unity rejects a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();
		public Collider collider => GetComponent<Collider> ();
		public Animation animation => GetComponent<Animation> ();
		public void SetActive (bool value) => activeSelf = value;
		public void SendMessage (string methodName, object value) => Engine.Send (this, methodName, value);
		public static GameObject Find (string name) => Engine.objects.Find (o => o.activeSelf && o.name == name);
		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.Find (o => o.activeSelf && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		public Collider collider => GetComponent<Collider> ();
		public Animation animation => GetComponent<Animation> ();
		public Renderer renderer => GetComponent<Renderer> ();
		public Camera camera => GetComponent<Camera> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void StartCoroutine (IEnumerator routine) => Engine.Run (this, routine);
	}

	/// <summary>
	/// The host's side of the loop: the scene's objects and one frame of Unity's order of messages.
	/// </summary>
	public static class Engine
	{
		public static float frameTime = 0.02f;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string levelAsked;
		static List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		internal static List<T> All<T> () => objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<T> ()).ToList ();
		static List<MonoBehaviour> Live () => All<MonoBehaviour> ().FindAll (b => b.enabled);
		internal static IEnumerable<Collider> Solids (Collider self) => All<Collider> ().Where (c => c != self && !c.isTrigger);

		public static void Clear ()
		{
			objects.Clear ();
			routines.Clear ();
			touching.Clear ();
		}

		/// <summary>
		/// Runs one frame and returns the level a script asked for in it, after ending the scene.
		/// </summary>
		public static string Step ()
		{
			// Awake goes only to enabled behaviours here, while Unity calls Awake on a disabled
			// one too.
			foreach (MonoBehaviour b in Live ().FindAll (b => !b.awoken)) {
				b.awoken = true;
				Call (b, "Awake");
			}
			foreach (MonoBehaviour b in Live ().FindAll (b => !b.started)) {
				b.started = true;
				if (Call (b, "Start") is IEnumerator routine) Run (b, routine);
			}
			// Every frame lasts a fixed frameTime here, scaled by timeScale, and FixedUpdate runs
			// once per frame rather than at its own fixed rate as in Unity.
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			if (Time.timeScale > 0) {
				Broadcast ("FixedUpdate");
				Contacts ();
			}
			Broadcast ("Update");
			// A routine whose behaviour is disabled waits here until it is enabled again, while
			// Unity keeps running it; a yield of anything but WaitForSeconds can resume in the
			// same step, where Unity waits for the next frame.
			foreach (var r in routines.FindAll (r => r.at <= Time.time && Live ().Contains (r.owner))) {
				routines.Remove (r);
				Run (r.owner, r.routine);
			}
			Broadcast ("LateUpdate");
			Broadcast ("OnGUI");
			Input.Clear ();
			string level = levelAsked;
			levelAsked = null;
			if (level != null) Clear ();
			return level;
		}

		/// <summary>
		/// Sends an engine message to every live behaviour, as when the app goes to the background.
		/// </summary>
		public static void Broadcast (string message, params object[] args)
		{
			foreach (MonoBehaviour b in Live ()) Call (b, message, args);
		}

		internal static void Send (GameObject target, string message, params object[] args)
		{
			if (target.activeSelf) foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour> ().ToList ()) Call (b, message, args);
		}

		static object Call (MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo method = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method?.Invoke (b, args.Take (method.GetParameters ().Length).ToArray ());
		}

		internal static void Run (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ()) routines.Add ((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}

		// A trigger and another collider get OnTriggerEnter in the first step they overlap and
		// OnTriggerStay in every step they do.
		static void Contacts ()
		{
			// Unlike Unity, no OnTriggerExit is ever sent, and no Rigidbody is needed for trigger
			// messages.
			List<Collider> all = All<Collider> ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < all.Count; i++) {
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all [i], b = all [j];
					if (!(a.isTrigger || b.isTrigger) || !a.Overlaps (b, a.transform.position)) continue;
					now.Add ((a, b));
					foreach (string message in touching.Contains ((a, b)) ? new[] { "OnTriggerStay" } : new[] { "OnTriggerEnter", "OnTriggerStay" }) {
						Send (a.gameObject, message, b);
						Send (b.gameObject, message, a);
					}
				}
			}
			touching = now;
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition, eulerAngles, localScale = Vector3.one;

		public Vector3 position {
			// Only parent positions add up here; Unity's position also applies the parents'
			// rotation and scale.
			get => parent ? parent.position + localPosition : localPosition;
			set => localPosition = parent ? value - parent.position : value;
		}

		public void Translate (Vector3 translation) => position += translation;
		public void Rotate (Vector3 eulers) => eulerAngles += eulers;
		public void Rotate (float x, float y, float z) => Rotate (new Vector3 (x, y, z));
	}

	/// <summary>
	/// A box of size times the object's scale around its position.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = Vector3.one;

		internal float Extent (int axis) => Mathf.Abs (size [axis] * transform.localScale [axis]) / 2;

		internal bool Overlaps (Collider other, Vector3 at)
		{
			for (int i = 0; i < 3; i++)
				if (Mathf.Abs (other.transform.position [i] - at [i]) >= Extent (i) + other.Extent (i) - 0.0001f) return false;
			return true;
		}
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;

		/// <summary>
		/// Moves one axis at a time and stops at the face of any solid collider in the way.
		/// </summary>
		public void Move (Vector3 motion)
		{
			for (int i = 0; i < 3; i++) {
				if (motion [i] == 0) continue;
				Vector3 p = transform.position;
				p [i] += motion [i];
				foreach (Collider other in Engine.Solids (this))
					if (Overlaps (other, p)) p [i] = other.transform.position [i] - System.Math.Sign (motion [i]) * (Extent (i) + other.Extent (i));
				transform.position = p;
			}
			// isGrounded here means a solid lies just below after the move, not, as in Unity, that
			// the move itself touched something below.
			isGrounded = Engine.Solids (this).Any (other => Overlaps (other, transform.position - new Vector3 (0, 0.001f)));
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 ();
		public static Vector3 one => new Vector3 (1, 1, 1);
		public static Vector3 right => new Vector3 (1, 0);
		public static Vector3 left => new Vector3 (-1, 0);
		public static Vector3 up => new Vector3 (0, 1);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 back => new Vector3 (0, 0, -1);

		public float this [int i] {
			get => i == 0 ? x : i == 1 ? y : z;
			set {
				if (i == 0) x = value;
				else if (i == 1) y = value;
				else z = value;
			}
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator - (Vector3 a) => a * -1;
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp (Vector3 from, Vector3 to, float t) => from + (to - from) * Mathf.Clamp (t, 0, 1);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public record struct Rect (float x, float y, float width, float height)
	{
		public float xMin => x;
		public float yMin => y;
		public float xMax => x + width;
		public float yMax => y + height;
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public static class Mathf
	{
		public static float Abs (float f) => System.Math.Abs (f);
		public static float Sqrt (float f) => (float)System.Math.Sqrt (f);
		public static float Clamp (float value, float min, float max) => System.Math.Clamp (value, min, max);
		public static int RoundToInt (float f) => (int)System.Math.Round (f);
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android, WP8Player }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static void LoadLevel (string name) => Engine.levelAsked = name;
	}

	public static class Debug
	{
		public static List<string> logged = new List<string> ();
		public static void Log (object message) => Write ("", message);
		public static void LogWarning (object message) => Write ("warning: ", message);
		public static void LogError (object message) => Write ("error: ", message);

		static void Write (string kind, object message)
		{
			logged.Add (kind + message);
			System.Console.Error.WriteLine (kind + message);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		/// <summary>
		/// Values live only in memory for this run, unlike Unity's PlayerPrefs, which keep them on
		/// disk.
		/// </summary>
		public static int GetInt (string key) => ints.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) => ints [key] = value;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public static AudioClip lastClip;
		public static Vector3 lastPoint;
		public bool isPlaying;
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			lastClip = clip;
			lastPoint = position;
		}
	}

	public enum WrapMode { Default, Loop }

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		/// <summary>The clip playing, "" for the default one, null when stopped.</summary>
		public string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		/// <summary>
		/// Any name gives a state here, created on first use; Unity gives null for a clip the
		/// component lacks.
		/// </summary>
		public AnimationState this [string name] => states.TryGetValue (name, out var state) ? state : states [name] = new AnimationState ();
		public void Play (string name = "") => playing = name;
		public void CrossFade (string name) => playing = name;
		public void Stop () => playing = null;
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect (0, 0, 1, 1);
		public float orthographicSize = 5;
		public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> ();

		/// <summary>
		/// Orthographic: orthographicSize world units above and below the middle of its rect.
		/// </summary>
		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 d = position - transform.position;
			float w = Screen.width * rect.width, h = Screen.height * rect.height, pixels = h / 2 / orthographicSize;
			return new Vector3 (rect.x * Screen.width + w / 2 + d.x * pixels, rect.y * Screen.height + h / 2 + d.y * pixels, d.z);
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public static class Gizmos
	{
		public static List<(Vector3 center, string name)> icons = new List<(Vector3, string)> ();
		public static void DrawIcon (Vector3 center, string name) => icons.Add ((center, name));
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class HideInInspector : System.Attribute { }

	public class ExecuteInEditMode : System.Attribute { }

	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	public class RequireComponent : System.Attribute
	{
		public RequireComponent (System.Type type) { }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// One frame's input, set by the host before Engine.Step and cleared after it.
	/// </summary>
	public static class Input
	{
		public static List<KeyCode> keysUp = new List<KeyCode> ();
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static List<string> buttons = new List<string> (), buttonsDown = new List<string> ();
		public static List<Touch> touches = new List<Touch> ();

		public static bool GetKeyUp (KeyCode key) => keysUp.Contains (key);
		/// <summary>
		/// An axis that was not set gives 0 here instead of Unity's error, and the value is exactly
		/// what was fed, with no smoothing.
		/// </summary>
		public static float GetAxis (string axisName) => axes.TryGetValue (axisName, out float value) ? value : 0;
		public static bool GetButton (string buttonName) => buttons.Contains (buttonName);
		public static bool GetButtonDown (string buttonName) => buttonsDown.Contains (buttonName);
		public static int touchCount => touches.Count;
		public static Touch GetTouch (int index) => touches [index];

		internal static void Clear ()
		{
			keysUp.Clear ();
			axes.Clear ();
			buttons.Clear ();
			buttonsDown.Clear ();
			touches.Clear ();
			Event.current = new Event ();
		}
	}

	public enum EventType { Layout, MouseDown, MouseUp, MouseDrag }

	public class Event
	{
		public static Event current = new Event ();
		public EventType type;
		public Vector2 mousePosition;
	}
}
