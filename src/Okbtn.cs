/*
 * Swaps the button's image to the assigned sprite and hides the info viewer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Okbtn : MonoBehaviour {

	public GameObject btn;
	public GameObject infoViewer;
	public Sprite btnText;

	public void OnPress () {
		btn.GetComponent<Image> ().sprite = btnText;
		infoViewer.SetActive (false);
	}
}
