/*
 * On press, turns on the AudioSource attached to cam.
 */
using UnityEngine;

public class Audio : MonoBehaviour {

	public Camera cam;
	public AudioClip backGrnd;

	public void OnPress(){
		cam.GetComponent<AudioSource> ().enabled = true;
	}
}
