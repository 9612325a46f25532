/*
 * Plays the engine sound while pausing the music, and resumes the music once the audio finishes,
 * with Variables.engine as the flag that a run is waiting to end.
 */
using UnityEngine;
using UnityEngine.UI;

public class EngineSoundPlay : MonoBehaviour
{
	public GameObject engineAudio;
	public GameObject musicBtn;
	public Camera musicCam;
	public Sprite pause;
	public Sprite play;

	public void OnPress () {
		engineAudio.GetComponent<AudioSource>().Play ();
		Variables.engine=1;
		musicBtn.GetComponent<Image>().sprite = pause;
		musicCam.GetComponent<AudioSource>().Pause ();
		Variables.music = 1;
	}
	
	void Update()
	{
		
		// Clearing engine here makes the music restart only once per run.
		if (engineAudio.GetComponent<AudioSource>().isPlaying == false && Variables.engine==1)
		{
			musicBtn.GetComponent<Image>().sprite = play;
			musicCam.GetComponent<AudioSource>().Play ();
			Variables.music = 0;
			Variables.engine = 0;
		}
	}
}
