/*
 * Plays one of thirteen configured movie files full screen, chosen by Variables.featureVid from 1
 * to 13 in the order of the fields. A value of 0, which ConceptReload sets, or any other value
 * plays nothing.
 */
using UnityEngine;

public class FeatureVideo : MonoBehaviour
{
	/// <summary>
	/// Each string is passed unchanged as the movie path to Handheld.PlayFullScreenMovie.
	/// </summary>
	public string engineVid;
	public string coolingVid;
	public string gearVid;
	public string fairingVid;
	public string exhaustVid;
	public string taillampVid;
	public string consoleVid;
	public string wheelVid;
	public string headlampVid;
	public string absVid;
	public string brakesVid;
	public string suspensionVid;
	public string frameVid;
	
	/// <summary>
	/// Only the first matching branch runs; for example, featureVid 10 selects absVid and 13
	/// selects frameVid. Nothing here changes featureVid, so pressing again replays the same movie.
	/// </summary>
	public void OnPress()
	{
		if (Variables.featureVid == 1) {
			// A black background fills the screen around the movie, and CancelOnInput lets a touch
			// end playback early.
			Handheld.PlayFullScreenMovie (engineVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 2) {
			Handheld.PlayFullScreenMovie (coolingVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 3) {
			Handheld.PlayFullScreenMovie (gearVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 4) {
			Handheld.PlayFullScreenMovie (fairingVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 5) {
			Handheld.PlayFullScreenMovie (exhaustVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 6) {
			Handheld.PlayFullScreenMovie (taillampVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 7) {
			Handheld.PlayFullScreenMovie (consoleVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 8) {
			Handheld.PlayFullScreenMovie (wheelVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 9) {
			Handheld.PlayFullScreenMovie (headlampVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 10) {
			Handheld.PlayFullScreenMovie (absVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 11) {
			Handheld.PlayFullScreenMovie (brakesVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 12) {
			Handheld.PlayFullScreenMovie (suspensionVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
		else if (Variables.featureVid == 13) {
			Handheld.PlayFullScreenMovie (frameVid, Color.black, FullScreenMovieControlMode.CancelOnInput);
		}
	}
}
