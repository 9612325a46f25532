/*
 * Stops the engine sound; on the next frame Update sees it silent while Variables.engine is 1 and
 * restarts the music.
 */
using UnityEngine;
using UnityEngine.UI;

public class EngineSoundStop : MonoBehaviour
{
	public GameObject engineAudio;
	public GameObject musicBtn;
	public Camera musicCam;
	public Sprite play;

	public void OnPress () {
		engineAudio.GetComponent<AudioSource>().Stop ();
	}
	
	void Update()
	{
		
		// This fires once this audio is not playing, whichever script set engine to 1.
		if (engineAudio.GetComponent<AudioSource>().isPlaying == false && Variables.engine==1)
		{
			musicBtn.GetComponent<Image>().sprite = play;
			musicCam.GetComponent<AudioSource>().Play ();
			Variables.music = 0;
			Variables.engine = 0;
		}
	}
}
