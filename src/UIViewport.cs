using UnityEngine;
using System;
using Object = UnityEngine.Object;


/// <summary>
/// Add this script to your UI Camera, then drag a transform to position the viewport to.
/// This script is very useful in instances where your scene is positioned in a very specific spot
/// which you can't change, but the UI elements need to align with it. The perfect example of this
/// is the Sims 3 which uses a 3D scene for the background, so the UI has to be lined up with it.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Source camera that determines what will be visible in the viewport.
	/// If none is specified, the main camera is used.
	/// </summary>
	public Camera sourceCamera;
    
	/// <summary>
	/// Target used to determine where to place the top-left corner of the viewport.
	/// </summary>
	public Transform topLeft;

	/// <summary>
	/// Target used to determine where to place the bottom-right corner of the viewport.
	/// </summary>
	public Transform bottomRight;

	Camera mCam;

	/// <summary>
	/// Camera size needs to be such that when the object is sitting at the 1.0 scale, there is a camera present.
	/// </summary>
	public float fullSize = 1f;

	void Start()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
			// Screen points are divided by the screen size to get a 0..1 viewport rect, with y
			// taken from the bottom-right point because screen y grows upward. For example, on a
			// 1000x500 screen with tl at (100,400) and br at (600,100), the rect is x 0.1, y 0.2,
			// w 0.5, h 0.6.
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			float size = fullSize * rect.height;

			// Values are assigned only when they differ, so an unchanged viewport is never
			// rewritten every frame.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
