/*
 * Resets the showroom by reloading the current scene and putting the shared Variables back to
 * their starting values, which survive the reload because they are static.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConceptReload : MonoBehaviour {
	public Sprite selTexture;
	public GameObject btnSelect;

	public void OnPress()
	{
		btnSelect.GetComponent<Image>().sprite = selTexture;
		Variables.panel = 1;
		Application.LoadLevel (Application.loadedLevelName);
		Variables.i = 0;
		Variables.x = 0;
		Variables.rpmMeter = 0;
		Variables.music = 0;
		// These counts match GalleryShow's: eight gallery images and two leaflet pages.
		Variables.imageCount = 8;
		Variables.imageIndex = 0;
		Variables.imageCount1 = 2;
		Variables.imageindex1 = 0;
		Variables.lockAnim = 0;
		Variables.featureVid = 0;
		Variables.backBtn = 2;
		Variables.InterVid = 0;
		Variables.headlamps = 0;
		Variables.engine = 0;
		Variables.exhaust = 0;
		Variables.camFov = 45.0f;
	}
}
