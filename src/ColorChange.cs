/*
 * On press, applies the change texture to seven model parts and sets new sprites on three buttons.
 * None of these fields is null-checked, so all of them must be assigned. If one is missing, the
 * press throws at that step and the later steps do not run.
 */
using UnityEngine;

public class ColorChange : MonoBehaviour {

	public GameObject part1;
	public GameObject part2;
	public GameObject part3;
	public GameObject part4;
	public GameObject part5;
	public GameObject part6;
	public GameObject part7;
	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public Texture change;
	public Sprite btnText1;
	public Sprite btnText2;
	public Sprite btnText3;
	
	public void OnPress(){
		// Reading .material gives each renderer its own material instance. Only these seven
		// objects change, even if they share a material asset with other objects.
		part1.GetComponent<MeshRenderer>().material.mainTexture = change;
		part2.GetComponent<MeshRenderer>().material.mainTexture = change;
		part3.GetComponent<MeshRenderer>().material.mainTexture = change;
		part4.GetComponent<MeshRenderer>().material.mainTexture = change;	
		part5.GetComponent<MeshRenderer>().material.mainTexture = change;
		part6.GetComponent<MeshRenderer>().material.mainTexture = change;
		part7.GetComponent<MeshRenderer>().material.mainTexture = change;
		// All three button sprites are replaced on every press. Which button looks selected
		// therefore depends only on the sprites given to this instance.
		btn1.GetComponent<UnityEngine.UI.Image> ().sprite = btnText1;
		btn2.GetComponent<UnityEngine.UI.Image> ().sprite = btnText2;
		btn3.GetComponent<UnityEngine.UI.Image> ().sprite = btnText3;
	}
}
