/*
 * Opens the gallery panel with its animation, hides the optional audio and video panels and marks
 * the buttons. It also resets the gallery and leaflet indices and counts, so both swipe scripts
 * restart at their first image.
 */
using UnityEngine;
using UnityEngine.UI;

public class GalleryShow : MonoBehaviour
{
	public GameObject galleyShow;
	public Sprite selTexture;
	public Sprite btnvideotext;
	public GameObject btnSelect;
	public GameObject btnvideo;
	public GameObject objaudio;
	public GameObject objvideo;
	
	public void OnPress ()
	{
		// The three optional objects are skipped when unassigned; btnSelect and galleyShow are
		// used without a check.
		if (objaudio) {
			objaudio.SetActive (false);
		}
		
		if (objvideo) {
			objvideo.SetActive (false);
		}
		
		if (btnvideo) {
			btnvideo.GetComponent<Image>().sprite = btnvideotext;
		}
		btnSelect.GetComponent<Image>().sprite = selTexture;
		galleyShow.SetActive (true);
		galleyShow.GetComponent<Animation>().Play ();	
		Variables.i = 0;
		// gallery = 0 and leaflet = 0 make the swipe scripts show the first image on their next
		// Update.
		Variables.gallery = 0;
		Variables.leaflet = 0;
		Variables.imageIndex = 0;
		Variables.imageindex1 = 0;
		Variables.imageCount = 8;
		Variables.imageCount1 = 2;
	}
}
