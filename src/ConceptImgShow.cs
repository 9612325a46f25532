/*
 * On press, swaps btnSelect's sprite to selTexture and activates conceptShow.
 */
using UnityEngine;

public class ConceptImgShow : MonoBehaviour {

	public Sprite selTexture;
	public GameObject btnSelect;
	public GameObject conceptShow;
	
	public void OnPress () {
		btnSelect.GetComponent<UnityEngine.UI.Image> ().sprite=selTexture;
		conceptShow.SetActive(true);
	}
}
