/*
 * Toggles the headlamps by Variables.headlamps. From 0 it lights them, silences the engine and RPM
 * sounds and needle animations, and points InterVideo at the headlamp video; from 1 it puts them
 * out.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeadlightShow : MonoBehaviour
{
	public GameObject headlightSets;
	public GameObject headlightBulbs;
	public GameObject headlightLH;
	public GameObject headlightRH;
	public GameObject btn;
	public GameObject engineBtn;
	public GameObject RPMBtn;
	public GameObject rpmNeddle;
	public GameObject InterSeeBtn;
	public Texture bulbOn;
	public Texture bulbOff;
	public Sprite btnOn;
	public Sprite btnOff;
	public Sprite engineText;
	public Sprite RPMText;
	public Light mainLight;

	public void OnPress () {
		if (Variables.headlamps == 0) {
			headlightSets.SetActive(true);
			headlightLH.GetComponent<Animation>().Play ();
			headlightRH.GetComponent<Animation>().Play ();
			headlightBulbs.GetComponent<MeshRenderer>().material.mainTexture = bulbOn;
			btn.GetComponent<Image>().sprite = btnOn;
			engineBtn.GetComponent<AudioSource>().Stop();
			RPMBtn.GetComponent<AudioSource>().Stop();
			RPMBtn.GetComponent<Image>().sprite = RPMText;
			engineBtn.GetComponent<Image>().sprite = engineText;
			rpmNeddle.GetComponent<Animation>().Stop("RPMAnim");
			rpmNeddle.GetComponent<Animation>().Stop("EngineOnAnim");
			// InterVid 2 makes InterVideo play headlampVid as a local full-screen movie.
			Variables.InterVid = 2;
			InterSeeBtn.SetActive(true);
			Variables.headlamps = 1;
			// The main light drops to 0 while the lamps are on and returns to 1.07 when they go
			// off, matching HeadlampOn and HeadlampsOff.
			mainLight.intensity = 0.0f;
		}
		else if (Variables.headlamps == 1) {
			headlightSets.SetActive(false);
			headlightBulbs.GetComponent<MeshRenderer>().material.mainTexture = bulbOff;
			btn.GetComponent<Image>().sprite = btnOff;
			Variables.headlamps = 0;
			mainLight.intensity = 1.07f;
		}
	}
}
