/*
 * Toggles background music on the camera's AudioSource and swaps the button sprite, using
 * Variables.music as the shared state flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicBtn : MonoBehaviour {

	public GameObject musicBtn;
	public Sprite play;
	public Sprite pause;
	public Camera musicCam;

	public void OnPress () {
		// A value of 0 means playing, so a press pauses.
		if (Variables.music == 0) {
			musicBtn.GetComponent<Image> ().sprite = pause;
			musicCam.GetComponent<AudioSource> ().Pause ();
			Variables.music = 1;
		} else if (Variables.music == 1) {
			musicBtn.GetComponent<Image> ().sprite = play;
			musicCam.GetComponent<AudioSource> ().Play ();
			Variables.music = 0;
		}
	}
}
