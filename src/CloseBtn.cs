/*
 * On press, hides hotspotPanel and seeinactionBtn and sets btn's sprite to btnText.
 */
using UnityEngine;

public class CloseBtn : MonoBehaviour {
	
	public GameObject hotspotPanel;
	public GameObject btn;
	public GameObject seeinactionBtn;
	public Sprite btnText;
	
	public void OnPress () {
		hotspotPanel.SetActive (false);
		seeinactionBtn.SetActive (false);
		btn.GetComponent<UnityEngine.UI.Image> ().sprite = btnText;
	}
}
