/*
 * Plays the video chosen by Variables.InterVid, which EngineSound sets to 1 and HeadlightShow sets
 * to 2. A value of 1 streams engineVid through YoutubeVideo, 2 plays headlampVid full screen, and
 * other values do nothing.
 */
using UnityEngine;

public class InterVideo : MonoBehaviour
{
	public string engineVid;
	public string headlampVid;
	private YoutubeVideo youtube;
	
	void Start()
	{	
		youtube = new YoutubeVideo();
	}
	
	public void OnPress ()
	{
		if (Variables.InterVid == 1) {
			StartCoroutine(youtube.LoadVideo(engineVid));
		}
		else if (Variables.InterVid == 2) {
			Handheld.PlayFullScreenMovie (headlampVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		
	}
}
