/*
 * Plays an RPM sound and meter animation while pausing music; Update then polls the animation and,
 * once it stops, hides the meter, resets the button and resumes music.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlaySound : MonoBehaviour {

	public GameObject rpmAudio;
	public GameObject engineAudio;
	public GameObject RPM;
	public GameObject meter1;
	public GameObject musicBtn;
	public GameObject rpmBtn;
	public GameObject engineBtn;
	public GameObject InterSeeBtn;
	public Camera musicCam;
	public Sprite pause;
	public Sprite play;
	public Sprite rpmPress;
	public Sprite rpmUnpress;
	public Sprite engineUnpress;

	public void OnPress () {
		engineAudio.GetComponent<AudioSource> ().Stop ();
		rpmAudio.GetComponent<AudioSource> ().Play ();
		RPM.GetComponent<Animation> ().Play ("RPMAnim");
		meter1.SetActive (true);
		// Update restores only while this is 1 and then clears it, so the restore runs once per
		// press rather than on every idle frame.
		Variables.rpmMeter = 1;

		musicBtn.GetComponent<Image> ().sprite = pause;
		musicCam.GetComponent<AudioSource> ().Pause ();
		// Writes the same paused state MusicBtn uses, so the music toggle stays in step.
		Variables.music = 1;

		rpmBtn.GetComponent<Image> ().sprite = rpmPress;
		engineBtn.GetComponent<Image> ().sprite = engineUnpress;

		InterSeeBtn.SetActive (false);
	}

	void Update () {
		if (!RPM.GetComponent<Animation> ().isPlaying && Variables.rpmMeter == 1) {
			meter1.SetActive (false);
			Variables.rpmMeter = 0;

			rpmBtn.GetComponent<Image> ().sprite = rpmUnpress;

			musicBtn.GetComponent<Image> ().sprite = play;
			musicCam.GetComponent<AudioSource> ().Play ();
			Variables.music = 0;
		}
	}
}
