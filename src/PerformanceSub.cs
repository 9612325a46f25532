/*
 * Marks this button selected and its siblings unselected by swapping sprites, then stores x in
 * Variables.featureVid.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerformanceSub : MonoBehaviour {

	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
	public Sprite btn1Sel;
	public Sprite btn2Unsel;
	public Sprite btn3Unsel;
	public Sprite brn4sel;
	public int x;

	public void OnPress () {
		btn1.GetComponent<Image> ().sprite = btn1Sel;
		btn2.GetComponent<Image> ().sprite = btn2Unsel;
		btn3.GetComponent<Image> ().sprite = btn3Unsel;
		// btn4 is optional, and this check skips it when unassigned.
		if (btn4) {
			btn4.GetComponent<Image> ().sprite = brn4sel;
		}
		Variables.featureVid = x;
	}
}
