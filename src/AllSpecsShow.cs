/*
 * When this object is clicked, the hotspot panel closes, the all-specs panel opens and each of
 * eight buttons gets its own sprite.
 */
using UnityEngine;

public class AllSpecsShow : MonoBehaviour {

	public GameObject hotspotPanel;
	public GameObject allSpecsPanel;
	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
	public GameObject btn5;
	public GameObject btn6;
	public GameObject btn7;
	public GameObject btn8;
	public Sprite btn1Text;
	public Sprite btn2Text;
	public Sprite btn3Text;
	public Sprite btn4Text;
	public Sprite btn5Text;
	public Sprite btn6Text;
	public Sprite btn7Text;
	public Sprite btn8text;



	/// <summary>
	/// Unity calls OnMouseDown by name when the mouse is pressed over this object. The panels
	/// switch first, so if an unassigned button field throws, the panels have already changed and
	/// the later buttons keep their old sprites.
	/// </summary>
	public void OnMouseDown () {
	hotspotPanel.SetActive (false);
		allSpecsPanel.SetActive(true);
		btn1.GetComponent<UnityEngine.UI.Image> ().sprite = btn1Text;
		btn2.GetComponent<UnityEngine.UI.Image> ().sprite = btn2Text;
		btn3.GetComponent<UnityEngine.UI.Image> ().sprite = btn3Text;
		btn4.GetComponent<UnityEngine.UI.Image> ().sprite = btn4Text;
		btn5.GetComponent<UnityEngine.UI.Image> ().sprite = btn5Text;
		btn6.GetComponent<UnityEngine.UI.Image> ().sprite = btn6Text;
		btn7.GetComponent<UnityEngine.UI.Image> ().sprite = btn7Text;
		btn8.GetComponent<UnityEngine.UI.Image> ().sprite = btn8text;
		}

}
