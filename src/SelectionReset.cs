/*
 * Resets the buttons of four groups to their default sprites by assigning each stored sprite to
 * the Image of the same-numbered object, 17 images in all.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectionReset : MonoBehaviour {

	public GameObject selSet1;
	public GameObject selSet2;
	public GameObject selSet3;
	public GameObject selSet4;
	public GameObject sel1;
	public GameObject sel2;
	public GameObject sel3;
	public GameObject sel4;
	public GameObject sel5;
	public GameObject sel6;
	public GameObject sel7;
	public GameObject sel8;
	public GameObject sel9;
	public GameObject sel10;
	public GameObject perSel1;
	public GameObject perSel2;
	public GameObject perSel3;
	public GameObject comSel1;
	public GameObject comSel2;
	public GameObject comSel3;
	public GameObject comSel4;
	public GameObject stySel1;
	public GameObject stySel2;
	public GameObject stySel3;
	public GameObject stySel4;
	public GameObject stySel5;
	public GameObject stySel6;
	public GameObject stySel7;
	public GameObject safSel1;
	public GameObject safSel2;
	public GameObject safSel3;

	/// <summary>
	/// Each Sprite pairs with the same-numbered object; for example, perTex2 goes to perSel2's
	/// Image.
	/// </summary>
	public Sprite perTex1;
	public Sprite perTex2;
	public Sprite perTex3;

	public Sprite comTex1;
	public Sprite comTex2;
	public Sprite comTex3;
	public Sprite comTex4;

	public Sprite styTex1;
	public Sprite styTex2;
	public Sprite styTex3;
	public Sprite styTex4;
	public Sprite styTex5;
	public Sprite styTex6;
	public Sprite styTex7;

	public Sprite safTex1;
	public Sprite safTex2;
	public Sprite safTex3;

	/// <summary>
	/// There are no null checks, so every paired object must be assigned and carry an Image, or the
	/// press throws before the later groups are reset.
	/// </summary>
	public void OnPress () {
		// Three per buttons.
		perSel1.GetComponent<Image> ().sprite = perTex1;
		perSel2.GetComponent<Image> ().sprite = perTex2;
		perSel3.GetComponent<Image> ().sprite = perTex3;
		// Four com buttons.
		comSel1.GetComponent<Image> ().sprite = comTex1;
		comSel2.GetComponent<Image> ().sprite = comTex2;
		comSel3.GetComponent<Image> ().sprite = comTex3;
		comSel4.GetComponent<Image> ().sprite = comTex4;
		// Seven sty buttons.
		stySel1.GetComponent<Image> ().sprite = styTex1;
		stySel2.GetComponent<Image> ().sprite = styTex2;
		stySel3.GetComponent<Image> ().sprite = styTex3;
		stySel4.GetComponent<Image> ().sprite = styTex4;
		stySel5.GetComponent<Image> ().sprite = styTex5;
		stySel6.GetComponent<Image> ().sprite = styTex6;
		stySel7.GetComponent<Image> ().sprite = styTex7;
		// Three saf buttons.
		safSel1.GetComponent<Image> ().sprite = safTex1;
		safSel2.GetComponent<Image> ().sprite = safTex2;
		safSel3.GetComponent<Image> ().sprite = safTex3;
	}
}
