/*
 * Switches the headlamps off and restores the main light to 1.07; setting Variables.headlamps to 0
 * makes HeadlightShow's next press take its switch-on branch.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeadlampsOff : MonoBehaviour
{
	public GameObject headlightSets;
	public GameObject headlightBulbs;
	public GameObject btn;
	public Texture bulbOff;
	public Sprite btnText;
	public Light mainLight;

	public void OnPress () {
		headlightSets.SetActive(false);
		headlightBulbs.GetComponent<MeshRenderer>().material.mainTexture = bulbOff;
		btn.GetComponent<Image>().sprite = btnText;
		Variables.headlamps = 0;
		mainLight.intensity = 1.07f;
	}
}
