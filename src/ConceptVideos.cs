/*
 * Streams one of three configured videos through YoutubeVideo, picking it by Variables.backBtn; a
 * value outside 1 to 3 plays nothing.
 */
using UnityEngine;

public class ConceptVideos : MonoBehaviour
{
	public string videoID1;
	public string videoID2;
	public string videoID3;
	
	private YoutubeVideo youtube;
	
	void Start()
	{	
		youtube = new YoutubeVideo();
	}
	
	public void OnPress()
	{
		if (Variables.backBtn == 1) {
			// LoadVideo runs as a coroutine owned by this behaviour.
			StartCoroutine(youtube.LoadVideo(videoID1));
		}
		else if (Variables.backBtn == 2) {
			StartCoroutine(youtube.LoadVideo(videoID2));
		}
		else if (Variables.backBtn == 3) {
			StartCoroutine(youtube.LoadVideo(videoID3));
		}
	}
}
