using UnityEngine;

/// <summary>
/// The state that the scripts share. Each field starts at the value ConceptReload puts it back to.
/// </summary>
public static class Variables {

	public static int i = 0;
	public static int x = 0;
	public static int panel = 1;
	public static int gallery = 0;
	public static int leaflet = 0;
	public static int rpmMeter = 0;
	public static int music = 0;
	public static int imageCount = 8;
	public static int imageIndex = 0;
	public static int imageCount1 = 2;
	public static int imageindex1 = 0;
	public static int lockAnim = 0;
	public static int featureVid = 0;
	public static int backBtn = 2;
	public static int InterVid = 0;
	public static int headlamps = 0;
	public static int engine = 0;
	public static int exhaust = 0;
	public static float camFov = 45.0f;
	public static Vector3 carRot;
	public static Vector3 camRot;
	public static bool Animate = false;
}
