/*
 * Selects btn1 and unselects the other two by swapping sprites, then stores x in
 * Variables.featureVid.
 */
using UnityEngine;
using UnityEngine.UI;

public class SafetySub : MonoBehaviour {

	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public Sprite btn1Sel;
	public Sprite btn2Unsel;
	public Sprite btn3Unsel;
	public int x;

	public void OnPress () {
		btn1.GetComponent<Image> ().sprite = btn1Sel;
		btn2.GetComponent<Image> ().sprite = btn2Unsel;
		btn3.GetComponent<Image> ().sprite = btn3Unsel;
		Variables.featureVid = x;
	}
}
