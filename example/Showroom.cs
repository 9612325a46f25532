/*
 * Builds the showroom scene whenever a level loads, then reads standard input line by line and
 * runs each command against that scene. Build runs in two passes: it adds every script to its host
 * object, then fills each script's public fields by field type. Objects and transforms come from
 * objects looked up or created by name, and cameras and lights reuse or add a component. Sprites
 * and textures become named placeholder assets, arrays get a fixed count of them, and strings get
 * a movie file name. The objects and assets dictionaries are cleared and refilled on each Build,
 * and Run and Show read them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Does the Unity engine's part for the showroom: builds the scene in code, wires each script's
/// fields by reflection to the objects named after them, and runs commands from standard input.
/// </summary>
public static class Showroom {

	/// <summary>
	/// Keyed by object name; Get fills it lazily, so every field name Build meets becomes an
	/// object, and commands and tests find objects here by that name.
	/// </summary>
	public static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();
	static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

	// Fields that name one scene object under two names.
	static readonly Dictionary<string, string> shared = new Dictionary<string, string> {
		{ "engine", "RPM" }, { "rpmNeddle", "RPM" },
		{ "engineAudio", "engineBtn" }, { "RPMBtn", "rpmBtn" }, { "rpmAudio", "rpmBtn" },
	};

	// Scripts whose pictures, views and arrows are their own.
	static readonly string[] ownFields = { "GallerySwipe", "LeafletSwipe" };

	// What the intro switches on.
	static readonly string[] startOff = { "uiCam", "fullGarage", "pulsarModel", "RPM", "garageItems", "pnlHUD", "showStrip" };

	/// <summary>
	/// Element count for each script type's array fields; a script with an array field but no entry
	/// here makes the indexer in Build throw KeyNotFoundException.
	/// </summary>
	static readonly Dictionary<string, int> arrays = new Dictionary<string, int> {
		{ "GallerySwipe", 8 }, { "LeafletSwipe", 2 }, { "NextBtn", 10 },
	};

	/// <summary>
	/// The touch fed to the next Step; null while no finger is down.
	/// </summary>
	static Touch? finger;

	public static void Main () {
		// LoadLevel calls levelBuilder, so Build runs now and again on every later LoadLevel.
		Application.levelBuilder = Build;
		Application.LoadLevel ("Showroom");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Blank lines and lines starting with # are skipped; every other line is echoed after
			// "> " before it runs, so output follows its command.
			if (line.Trim ().Length > 0 && !line.StartsWith ("#")) {
				Console.WriteLine ("> " + line);
				Run (line);
			}
		}
	}

	public static void Build (string level) {
		objects.Clear ();
		assets.Clear ();
		finger = null;
		// Every MonoBehaviour subclass in the assembly that holds Variables counts as a script.
		Type[] scripts = typeof (Variables).Assembly.GetTypes ().Where (t => t.IsSubclassOf (typeof (MonoBehaviour))).ToArray ();
		// All scripts are added before any field is wired, so each Script lookup in the second
		// pass finds its component.
		foreach (Type type in scripts) {
			Get (Host (type)).AddComponent (type);
		}
		foreach (Type type in scripts) {
			MonoBehaviour script = Script (Host (type));
			foreach (FieldInfo field in type.GetFields ()) {
				// GallerySwipe and LeafletSwipe fields get prefixed names, e.g.
				// "GallerySwipe.toChange"; other fields go through shared, so rpmNeddle wires to
				// "RPM", and otherwise use their own name.
				string name = ownFields.Contains (type.Name) ? type.Name + "." + field.Name : shared.GetValueOrDefault (field.Name, field.Name);
				Type kind = field.FieldType;
				if (kind == typeof (GameObject)) {
					field.SetValue (script, Get (name));
				} else if (kind == typeof (Transform)) {
					field.SetValue (script, Get (name).transform);
				} else if (kind == typeof (Camera) || kind == typeof (Light)) {
					GameObject o = Get (name);
					// An existing component is reused, so two fields naming one object share a
					// single Camera or Light.
					field.SetValue (script, o.GetComponent (kind) ?? o.AddComponent (kind));
				} else if (kind == typeof (Sprite) || kind == typeof (Texture)) {
					field.SetValue (script, Asset (kind, name));
				} else if (kind.IsArray) {
					// E.g. GallerySwipe's array field stocks gets 8 assets named
					// "GallerySwipe.stocks[0]" to "GallerySwipe.stocks[7]".
					Array items = Array.CreateInstance (kind.GetElementType (), arrays[type.Name]);
					for (int n = 0; n < items.Length; n++) {
						items.SetValue (Asset (kind.GetElementType (), name + "[" + n + "]"), n);
					}
					field.SetValue (script, items);
				} else if (kind == typeof (string)) {
					// E.g. a string field gearVid holds "gearVid.mp4".
					field.SetValue (script, field.Name + ".mp4");
				}
			}
		}
		// Camera objects' sources are disabled so they stay silent at the start.
		foreach (GameObject o in objects.Values) {
			if (o.GetComponent<Camera> ()) {
				o.GetComponent<AudioSource> ().enabled = false;
			}
		}
		// The stub AudioSource plays only when enabled actually changes; loop keeps the music
		// going past its 10-second clip.
		objects["musicCam"].GetComponent<AudioSource> ().enabled = true;
		objects["musicCam"].GetComponent<AudioSource> ().loop = true;
		// The markers sit at depth 5, one unit off centre each way; UIViewport's rect is checked
		// against them.
		objects["topLeft"].transform.position = new Vector3 (-1, 1, 5);
		objects["bottomRight"].transform.position = new Vector3 (1, -1, 5);
		// These stay off until the intro switches them on.
		foreach (string name in startOff) {
			objects[name].SetActive (false);
		}
	}

	// UIViewport sits on the UI camera, each other script on its own object.
	static string Host (Type type) {
		return type == typeof (UIViewport) ? "uiCam" : type.Name;
	}

	// A placeholder object with the components that the scripts use.
	static GameObject Get (string name) {
		// Each new object gets Image, UITexture, MeshRenderer, Animation and AudioSource, so any
		// script can use any of them on any object.
		if (!objects.ContainsKey (name)) {
			GameObject o = new GameObject (name);
			o.AddComponent<Image> ();
			o.AddComponent<UITexture> ();
			o.AddComponent<MeshRenderer> ();
			Animation anim = o.AddComponent<Animation> ();
			// pulsarModel gets only "Byke Anim"; the others get four 1-second clips, and
			// "default", added first, is what Play() plays.
			foreach (string clip in name == "pulsarModel" ? new[] { "Byke Anim" } : new[] { "default", "EngineOnAnim", "RPMAnim", "SideUIAnim" }) {
				anim.AddClip (clip, 1f);
			}
			// musicCam's clip lasts 10 s and the others 2 s; at 30 frames a second, 2 s is 60
			// frames.
			o.AddComponent<AudioSource> ().clip = new AudioClip (name, name == "musicCam" ? 10f : 2f);
			objects[name] = o;
		}
		return objects[name];
	}

	static Object Asset (Type kind, string name) {
		// The type name is part of the key, so a Sprite and a Texture with the same name are
		// separate assets, while repeated requests get the same instance.
		string key = kind.Name + " " + name;
		if (!assets.ContainsKey (key)) {
			assets[key] = (Object)Activator.CreateInstance (kind);
			assets[key].name = name;
		}
		return assets[key];
	}

	public static MonoBehaviour Script (string name) {
		// Get adds no MonoBehaviour, so the first one found is the script added in Build.
		return objects[name].GetComponent<MonoBehaviour> ();
	}

	public static void Run (string command) {
		// Main never passes blank lines, so words[0] always exists.
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0]) {
		case "set":
			FieldInfo field = Script (words[1]).GetType ().GetField (words[2]);
			field.SetValue (Script (words[1]), Parse (field.FieldType, words[3]));
			break;
		case "place":
			objects[words[1]].transform.position = (Vector3)Parse (typeof (Vector3), words[2]);
			break;
		case "on":
		case "off":
			objects[words[1]].SetActive (words[0] == "on");
			break;
		case "touch":
			// Form: "touch <phase> x y dx dy", with the phase case-insensitive; the touch is
			// applied at once by one Step.
			TouchPhase phase = Enum.Parse<TouchPhase> (words[1], true);
			float[] at = words.Skip (2).Select (w => float.Parse (w, CultureInfo.InvariantCulture)).ToArray ();
			finger = new Touch { phase = phase, position = new Vector2 (at[0], at[1]), deltaPosition = new Vector2 (at[2], at[3]) };
			Step ();
			break;
		case "frames":
			// "frames n" runs n frames; zero or a negative count runs none.
			for (int n = int.Parse (words[1]); n > 0; n--) {
				Step ();
			}
			break;
		case "show":
			Console.WriteLine (Show (objects[words[1]]));
			break;
		case "vars":
			Console.WriteLine (string.Join (", ", typeof (Variables).GetFields ().Select (f => f.Name + " " + f.GetValue (null))));
			break;
		default:
			MethodInfo method = Script (words[0]).GetType ().GetMethod (words[1]);
			// Any other command is "<script object> <method> args...", e.g. "SetCamera OnPress";
			// argument n is parsed to the type of parameter n.
			method.Invoke (Script (words[0]), method.GetParameters ().Select ((p, n) => Parse (p.ParameterType, words[n + 2])).ToArray ());
			break;
		}
	}

	// One frame; a finger that is down stays down, Stationary, until it ends.
	static void Step () {
		if (finger != null) {
			Input.touches = new[] { finger.Value };
			bool up = finger.Value.phase == TouchPhase.Ended || finger.Value.phase == TouchPhase.Canceled;
			// A finger that ends or is cancelled is gone next frame; otherwise it stays at the
			// same position with zero delta.
			finger = up ? null : new Touch { phase = TouchPhase.Stationary, position = finger.Value.position };
		}
		Engine.Frame ();
	}

	static object Parse (Type kind, string value) {
		// "none" gives null for any field or argument type.
		if (value == "none") {
			return null;
		}
		if (kind == typeof (Vector3)) {
			// "x,y,z" in the invariant culture, e.g. "-2,1,5".
			float[] v = value.Split (',').Select (w => float.Parse (w, CultureInfo.InvariantCulture)).ToArray ();
			return new Vector3 (v[0], v[1], v[2]);
		}
		return kind == typeof (string) ? value : Convert.ChangeType (value, kind, CultureInfo.InvariantCulture);
	}

	static string Show (GameObject o) {
		// Named "none" so that an empty sprite or texture prints as none.
		Object none = new Object { name = "none" };
		Camera cam = o.GetComponent<Camera> ();
		Light light = o.GetComponent<Light> ();
		return string.Format ("{0}: {1}, sprite {2}, texture {3}, material {4}, sound {5}, animation {6}{7}{8}, rotation {9}",
			o.name, o.activeSelf ? "on" : "off", o.GetComponent<Image> ().sprite ?? none, o.GetComponent<UITexture> ().mainTexture ?? none,
			o.GetComponent<MeshRenderer> ().material.mainTexture ?? none,
			o.GetComponent<AudioSource> ().isPlaying ? "playing" : "silent", o.GetComponent<Animation> ().isPlaying ? "playing" : "still",
			light ? ", light " + light.intensity : "", cam ? ", field of view " + cam.fieldOfView + ", rect " + cam.rect : "",
			o.transform.rotation.eulerAngles);
	}
}
