using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Variables is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on the example's scene, built anew with Variables at their first values, and
/// drives it with the example's commands.
/// </summary>
public abstract class SceneTest {

	static readonly Dictionary<FieldInfo, object> firstValues = typeof (Variables).GetFields ().ToDictionary (f => f, f => f.GetValue (null));

	protected readonly StringWriter printed = new StringWriter ();

	protected SceneTest () {
		foreach (KeyValuePair<FieldInfo, object> first in firstValues) {
			first.Key.SetValue (null, first.Value);
		}
		Console.SetOut (printed);
		Application.levelBuilder = Showroom.Build;
		Application.LoadLevel ("Showroom");
	}

	protected static void Run (params string[] commands) {
		foreach (string command in commands) {
			Showroom.Run (command);
		}
	}

	protected static GameObject O (string name) {
		return Showroom.objects[name];
	}

	protected static bool On (string name) {
		return O (name).activeSelf;
	}

	protected static string Sprite (string name) {
		return O (name).GetComponent<Image> ().sprite.name;
	}

	protected static bool Sounding (string name) {
		return O (name).GetComponent<AudioSource> ().isPlaying;
	}

	protected static bool Animating (string name) {
		return O (name).GetComponent<Animation> ().isPlaying;
	}

	protected static Vector3 Euler (string name) {
		return O (name).transform.rotation.eulerAngles;
	}
}
