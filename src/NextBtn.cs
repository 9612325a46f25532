/*
 * Steps a UITexture through gallery textures, keeping the shared index Variables.i within 0 to 9
 * and hiding the arrow at either end.
 */
using UnityEngine;

public class NextBtn : MonoBehaviour {

	public Texture[] galleryImages;
	public GameObject galleryView;
	public GameObject nextBtn;
	public GameObject prevBtn;

	public void OnNext () {
		// Indexes reach 9, so galleryImages needs at least ten entries; for example, 8 becomes 9
		// and the next arrow hides.
		if (Variables.i < 9) {
			Variables.i = Variables.i + 1;
			Debug.Log (Variables.i);
			galleryView.GetComponent<UITexture> ().mainTexture = galleryImages [Variables.i];

			prevBtn.SetActive (true);

			if (Variables.i == 9) {
				nextBtn.SetActive (false);
			}
		}
	}

	public void OnPrevious () {
		if (Variables.i > 0) {
			Variables.i = Variables.i - 1;
			Debug.Log (Variables.i);
			galleryView.GetComponent<UITexture> ().mainTexture = galleryImages [Variables.i];

			nextBtn.SetActive (true);

			if (Variables.i == 0) {
				prevBtn.SetActive (false);
			}
		}
	}
}
