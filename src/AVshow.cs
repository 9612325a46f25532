/*
 * On press, hides webreview if one is assigned, shows AVviewer and swaps btn's sprite, plus
 * btnweb's if assigned.
 */
using UnityEngine;

public class AVshow : MonoBehaviour {

	public GameObject AVviewer;
	public GameObject btn;
	public GameObject btnweb;
	public Sprite btnText;
	public Sprite btnwebtext;
	public GameObject webreview;
	

	public void OnPress () {
		// webreview and btnweb are optional; only these two are null-checked.
		if (webreview) {
			webreview.SetActive (false);
		}
		AVviewer.SetActive (true);
		btn.GetComponent<UnityEngine.UI.Image> ().sprite = btnText;
		if (btnweb) {
			btnweb.GetComponent<UnityEngine.UI.Image> ().sprite = btnwebtext;
		}
	}

}
