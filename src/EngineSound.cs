/*
 * Plays the engine sound with its needle animation and pauses the music, then restores the music
 * once the animation ends. Variables.engine marks a run in progress, so Update's restore fires
 * once per press.
 */
using UnityEngine;
using UnityEngine.UI;

public class EngineSound : MonoBehaviour {
	public GameObject rpmAudio;
	public GameObject engineAudio;
	public GameObject engine;
	public GameObject meter1;
	public GameObject engineBtn;
	public GameObject rpmBtn;
	public GameObject musicBtn;
	public GameObject InterSeeBtn;
	public Camera musicCam;
	public Sprite pause;
	public Sprite play;
	public Sprite enginePress;
	public Sprite engineUnpress;
	public Sprite rpmUnpress;
	
	public void OnPress () {
		engineAudio.GetComponent<AudioSource>().Play ();
		rpmAudio.GetComponent<AudioSource>().Stop ();
		meter1.SetActive(true);
		
		engine.GetComponent<Animation>().Play ("EngineOnAnim");
		Variables.engine = 1;
		
		musicBtn.GetComponent<Image>().sprite = pause;
		musicCam.GetComponent<AudioSource>().Pause ();
		Variables.music = 1;
		
		rpmBtn.GetComponent<Image>().sprite = rpmUnpress;
		engineBtn.GetComponent<Image>().sprite = enginePress;
		
		// InterVid 1 makes InterVideo stream the engine video from the button shown here.
		Variables.InterVid = 1;
		InterSeeBtn.SetActive(true);

	}
	
	void Update()
	{
		// The check waits for the engine animation, not the audio, so the music resumes when the
		// needle animation stops.
		if(engine.GetComponent<Animation>().isPlaying == false && Variables.engine == 1)
		{
			meter1.SetActive(false);
			engineBtn.GetComponent<Image>().sprite = engineUnpress;
			
			Variables.engine = 0;
			
			musicBtn.GetComponent<Image>().sprite = play;
			musicCam.GetComponent<AudioSource>().Play ();
			Variables.music = 0;

		}
	}
}
