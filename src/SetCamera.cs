/*
 * Copies this button's rotations and field of view into shared Variables and sets
 * Variables.Animate.
 */
using UnityEngine;

public class SetCamera : MonoBehaviour {

	public Vector3 objectRot;
	public Vector3 camRot;
	public float camFOV;

	public void OnPress () {
		Variables.carRot = objectRot;
		Variables.camRot = camRot;
		Variables.camFov = camFOV;
		Variables.Animate = true;
	}
}
