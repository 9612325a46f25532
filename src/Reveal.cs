/*
 * Runs an intro in two stages, tracked by y and x: when the logo animation ends, the garage and
 * bike appear and the bike animates; when that ends, the cameras swap and the UI shows.
 */
using UnityEngine;

public class Reveal : MonoBehaviour {

	public Camera revealCam;
	public Camera uiCam;
	public GameObject pulsarModel;
	public GameObject pulsarLogo;
	public GameObject revealPlane;
	public GameObject fullGarage;
	public GameObject RPM;
	public GameObject garageItems;
	public GameObject showStrip;
	public GameObject SideUI;
	public GameObject pnlHUD;
	private Animation anim;
	private int x;
	private int y;

	void Start () {
		pulsarLogo.GetComponent<Animation> ().Play ();
	}
	
	void Update () {
		if (!pulsarLogo.GetComponent<Animation> ().isPlaying && y == 0) {
			// y stays 1, so this stage runs only once.
			y = 1;

			pulsarLogo.SetActive (false);
			revealPlane.SetActive (false);
			fullGarage.SetActive (true);
			pulsarModel.SetActive (true);
			revealCam.GetComponent<AudioSource> ().enabled = true;

			anim = pulsarModel.GetComponent<Animation> ();

			// Half speed makes the clip last twice as long, and this clip name must exist on the
			// model's Animation.
			anim ["Byke Anim"].speed = 0.5f;

			anim.Play ();
			x = 1;
		}


		if (!pulsarModel.GetComponent<Animation> ().isPlaying && x == 1) {
			x = 0;
			revealCam.GetComponent<AudioSource> ().enabled = false;
			revealCam.gameObject.SetActive (false);
			uiCam.gameObject.SetActive (true);
			RPM.SetActive (true);
			garageItems.SetActive (true);
			pnlHUD.SetActive (true);
			// The side panel and strip animate only when Variables.panel is 1.
			if (Variables.panel == 1) {
				SideUI.GetComponent<Animation> ().Play ("SideUIAnim");
				Variables.x = 1;
				showStrip.SetActive (true);
				showStrip.GetComponent<Animation> ().Play ();
			}
		}
	}
}
