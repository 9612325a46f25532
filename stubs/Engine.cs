// A stand-in for the Unity engine: the objects, components and services that the scripts in src/
// call, and a few host-side members (marked "host") with which the example and the tests build a
// scene, set touches and step frames, as Unity's editor and player would. No rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// An empty field is false, as in Unity.
		public static implicit operator bool (Object o)
		{
			return (object)o != null;
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }

		public bool activeSelf { get { return active; } }

		// Switching an object on sends OnEnable to its enabled scripts.
		public void SetActive (bool value)
		{
			if (value == active) {
				return;
			}
			active = value;
			if (value) {
				foreach (Component c in components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b && b.enabled) {
						b.Send ("OnEnable");
					}
				}
			}
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		// Adds the components that the type requires first, as Unity does.
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true)) {
				if (!GetComponent (r.type)) {
					AddComponent (r.type);
				}
			}
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (c => type.IsInstanceOfType (c));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (value != on) {
					on = value;
					Switched ();
				}
			}
		}

		internal virtual void Switched ()
		{
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the coroutine up to its first yield now, and a step a frame after that.
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				Engine.coroutines.Add (routine);
			}
		}

		// Calls the script's message method if it has one; an exception is logged, as Unity does.
		internal void Send (string message)
		{
			MethodInfo m = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				if (m != null) {
					m.Invoke (this, null);
				}
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}
	}

	// host: the frame loop of Unity's player.
	public static class Engine
	{
		public const float deltaTime = 1f / 30;
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<IEnumerator> coroutines = new List<IEnumerator> ();

		// Drops the scene, as a new level or a new test starts.
		public static void Clear ()
		{
			scene.Clear ();
			coroutines.Clear ();
			Input.touches = new Touch[0];
		}

		// Start once before a script's first Update, then Update and LateUpdate on the enabled
		// scripts of active objects, the coroutines, then the time that animations and sounds run.
		public static void Frame ()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject o in scene.ToArray ()) {
				foreach (Component c in o.components) {
					if (c is MonoBehaviour) {
						scripts.Add ((MonoBehaviour)c);
					}
				}
			}
			foreach (MonoBehaviour b in scripts) {
				if (Running (b) && !b.started) {
					b.started = true;
					b.Send ("Start");
				}
			}
			foreach (string message in new[] { "Update", "LateUpdate" }) {
				foreach (MonoBehaviour b in scripts) {
					if (Running (b) && b.started) {
						b.Send (message);
					}
				}
			}
			foreach (IEnumerator routine in coroutines.ToArray ()) {
				if (!routine.MoveNext ()) {
					coroutines.Remove (routine);
				}
			}
			foreach (GameObject o in scene.ToArray ()) {
				foreach (Component c in o.components) {
					if (c is Animation && o.activeSelf) {
						((Animation)c).Advance (deltaTime);
					}
					if (c is AudioSource) {
						((AudioSource)c).Advance (deltaTime);
					}
				}
			}
			Input.touches = new Touch[0];
		}

		static bool Running (MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeSelf && scene.Contains (b.gameObject);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public Rect rect = new Rect (0, 0, 1, 1);
		public float orthographicSize = 5;

		// The first enabled camera on an active object.
		public static Camera main {
			get {
				foreach (GameObject o in Engine.scene) {
					Camera c = o.GetComponent<Camera> ();
					if (c && c.enabled && o.activeSelf) {
						return c;
					}
				}
				return null;
			}
		}

		// A pinhole projection: pixels from the bottom left, z the depth in front of the camera.
		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 p = Quaternion.Inverse (transform.rotation) * (position - transform.position);
			float focal = Screen.height / 2f / (float)Math.Tan (fieldOfView * Mathf.Deg2Rad / 2);
			return new Vector3 (Screen.width / 2f + focal * p.x / p.z, Screen.height / 2f + focal * p.y / p.z, p.z);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	// Each renderer holds its own material, as Renderer.material gives it.
	public class MeshRenderer : Component
	{
		public Material material = new Material ();
	}

	public class AudioClip : Object
	{
		public float length;

		// host
		public AudioClip (string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		float time;
		bool playing;

		public bool isPlaying { get { return playing; } }

		// From the start; a disabled source does not play.
		public void Play ()
		{
			if (!enabled || !gameObject.activeSelf) {
				Debug.Log ("Can not play a disabled audio source");
				return;
			}
			time = 0;
			playing = clip;
		}

		public void Pause ()
		{
			playing = false;
		}

		public void Stop ()
		{
			playing = false;
			time = 0;
		}

		// Enabling a source that plays on awake starts it; disabling stops it.
		internal override void Switched ()
		{
			if (!enabled) {
				Stop ();
			} else if (playOnAwake) {
				Play ();
			}
		}

		internal void Advance (float seconds)
		{
			if (playing) {
				time += seconds;
				if (time >= clip.length) {
					if (loop) {
						time -= clip.length;
					} else {
						Stop ();
					}
				}
			}
		}
	}

	public class AnimationState
	{
		public string name;
		public float length;
		public float speed = 1;
		internal float time;
		internal bool playing;
	}

	// Clips play once; playing one stops the others.
	public class Animation : Behaviour
	{
		readonly List<AnimationState> states = new List<AnimationState> ();

		// host: the first clip added is the default one that Play() plays.
		public void AddClip (string name, float length)
		{
			states.Add (new AnimationState { name = name, length = length });
		}

		public AnimationState this [string name] { get { return states.Find (s => s.name == name); } }

		public bool isPlaying { get { return states.Exists (s => s.playing); } }

		public bool Play ()
		{
			return states.Count > 0 && Play (states[0].name);
		}

		public bool Play (string name)
		{
			AnimationState state = this[name];
			if (state == null) {
				Debug.Log ("The animation state " + name + " could not be played because it couldn't be found!");
				return false;
			}
			foreach (AnimationState s in states) {
				if (s != state) {
					s.playing = false;
				}
			}
			if (!state.playing) {
				state.time = 0;
				state.playing = true;
			}
			return true;
		}

		public void Stop (string name)
		{
			AnimationState state = this[name];
			if (state != null) {
				state.playing = false;
			}
		}

		internal void Advance (float seconds)
		{
			foreach (AnimationState s in states) {
				if (s.playing) {
					s.time += seconds * s.speed;
					s.playing = s.time < s.length;
				}
			}
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// host: the fingers on the screen for the next frame, which then clears them.
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index)
		{
			return touches[index];
		}

		// A touch screen: no key is ever pressed.
		public static bool GetKeyDown (KeyCode key)
		{
			return false;
		}
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum FullScreenMovieControlMode
	{
		Full,
		CancelOnInput
	}

	// The device's movie player: it prints what it plays.
	public static class Handheld
	{
		public static bool PlayFullScreenMovie (string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Console.WriteLine ("Playing movie " + path + " full screen (" + controlMode + ")");
			return true;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		// host: builds the named level's objects.
		public static Action<string> levelBuilder;

		// The old level's objects go, and the level is built anew.
		public static void LoadLevel (string name)
		{
			Engine.Clear ();
			loadedLevelName = name;
			if (levelBuilder != null) {
				levelBuilder (name);
			}
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
