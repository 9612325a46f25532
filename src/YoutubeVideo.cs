using System.Collections;
using UnityEngine;

/// <summary>
/// Streams a YouTube video full screen; any touch cancels playback.
/// </summary>
public class YoutubeVideo {

	public IEnumerator LoadVideo (string videoID) {
		Handheld.PlayFullScreenMovie ("https://www.youtube.com/watch?v=" + videoID, Color.black, FullScreenMovieControlMode.CancelOnInput);
		yield return null;
	}
}
