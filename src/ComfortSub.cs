/*
 * On press, gives btn1 its selected sprite and btn2 through btn7 their unselected sprites. It then
 * copies this instance's x into the shared static Variables.featureVid.
 */
using UnityEngine;

public class ComfortSub : MonoBehaviour {

	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
	public GameObject btn5;
	public GameObject btn6;
	public GameObject btn7;
	public Sprite btn1Sel;
	public Sprite btn2Unsel;
	public Sprite btn3Unsel;
	public Sprite btn4Unsel;
	public Sprite btn5Unsel;
	public Sprite btn6Unsel;
	public Sprite btn7Unsel;

	/// <summary>
	/// Set separately on each instance. Each press overwrites Variables.featureVid, so the last
	/// instance pressed decides its value.
	/// </summary>
	public int x;
	
	public void OnPress(){
		btn1.GetComponent<UnityEngine.UI.Image> ().sprite = btn1Sel;
		btn2.GetComponent<UnityEngine.UI.Image> ().sprite = btn2Unsel;
		btn3.GetComponent<UnityEngine.UI.Image> ().sprite = btn3Unsel;
		btn4.GetComponent<UnityEngine.UI.Image> ().sprite = btn4Unsel;
		btn5.GetComponent<UnityEngine.UI.Image> ().sprite = btn5Unsel;
		btn6.GetComponent<UnityEngine.UI.Image> ().sprite = btn6Unsel;
		btn7.GetComponent<UnityEngine.UI.Image> ().sprite = btn7Unsel;
		Variables.featureVid = x;
	}
}
