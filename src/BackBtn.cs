/*
 * Each press cycles the concept viewer through three pages, keeping the current step in the shared
 * static Variables.backBtn. A value of 1 shows the lym page and stores 2, 2 shows the evol page
 * and stores 3, and 3 shows the con page and wraps to 1. Each step marks that page's button as
 * selected, marks the other two as unselected and sets which see objects are visible.
 */
using UnityEngine;

public class BackBtn : MonoBehaviour {

	public GameObject conceptViewer;
	public GameObject evolBtn;
	public GameObject lymBtn;
	public GameObject conBtn;
	public GameObject conBtn2;
	public GameObject see1;
	public GameObject see2;
	public GameObject see3;
	public Sprite evolText;
	public Sprite lymText;
	public Sprite conText;
	public Sprite evolSel;
	public Sprite evolUnsel;
	public Sprite lymSel;
	public Sprite lymUnsel;
	public Sprite conSel;
	public Sprite conUnsel;
	
	public void OnPress(){


		// Any value other than 1, 2 or 3 matches no branch, so the press does nothing.
		if (Variables.backBtn == 1) {
			conceptViewer.GetComponent<UnityEngine.UI.Image> ().sprite = lymText;

			evolBtn.GetComponent<UnityEngine.UI.Image> ().sprite = evolUnsel;
			lymBtn.GetComponent<UnityEngine.UI.Image> ().sprite = lymSel;
			conBtn.GetComponent<UnityEngine.UI.Image> ().sprite = conUnsel;
			Variables.backBtn = 2;
			see1.SetActive (true);
			see2.SetActive (false);
			see3.SetActive (false);
		}

		else if (Variables.backBtn == 2) {
			conceptViewer.GetComponent<UnityEngine.UI.Image> ().sprite = evolText;
			evolBtn.GetComponent<UnityEngine.UI.Image> ().sprite = evolSel;
			lymBtn.GetComponent<UnityEngine.UI.Image> ().sprite = lymUnsel;
			conBtn.GetComponent<UnityEngine.UI.Image> ().sprite = conUnsel;
			see1.SetActive (true);
			see2.SetActive (false);
			see3.SetActive (false);
			Variables.backBtn = 3;
		}

		else if (Variables.backBtn == 3) {
			conceptViewer.GetComponent<UnityEngine.UI.Image> ().sprite = conText;
			evolBtn.GetComponent<UnityEngine.UI.Image> ().sprite = evolUnsel;
			lymBtn.GetComponent<UnityEngine.UI.Image> ().sprite = lymUnsel;
			conBtn.GetComponent<UnityEngine.UI.Image> ().sprite = conSel;
			// Only the con page shows see2 and see3; the other two pages show see1 alone.
			see1.SetActive (false);
			see2.SetActive (true);
			see3.SetActive (true);
			Variables.backBtn = 1;
		}
	}
}
