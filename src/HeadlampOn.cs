/*
 * Switches the headlamps on: shows the light sets, plays both lamp animations, swaps in the lit
 * bulb texture and turns the main light off, leaving Variables.headlamps unchanged.
 */
using UnityEngine;

public class HeadlampOn : MonoBehaviour
{
	public GameObject headlightSets;
	public GameObject headlightBulbs;
	public GameObject headlightLH;
	public GameObject headlightRH;
	public Texture bulbOn;
	public Light mainLight;

	public void OnPress () {
		headlightSets.SetActive(true);
		headlightLH.GetComponent<Animation>().Play ();
		headlightRH.GetComponent<Animation>().Play ();
		headlightBulbs.GetComponent<MeshRenderer>().material.mainTexture = bulbOn;
		mainLight.intensity = 0.0f;
	}
}
