/*
 * Hides the optional audio and video objects, then plays videoFile full screen on a handheld
 * device over black with full controls.
 */
using UnityEngine;

public class PlayVideo : MonoBehaviour {

	public string videoFile;
	public GameObject objaudio;
	public GameObject objvideo;

	public void OnPress () {
		if (objaudio) {
			objaudio.SetActive (false);
		}
		if (objvideo) {
			objvideo.SetActive (false);
		}
		Handheld.PlayFullScreenMovie (videoFile, Color.black, FullScreenMovieControlMode.Full);
	}
}
