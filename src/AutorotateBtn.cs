/*
 * Each press switches the autorotate button's UITexture between the pause and play textures.
 */
using UnityEngine;

public class AutorotateBtn : MonoBehaviour {

	public GameObject autorotateBtn;
	public Texture play;
	public Texture pause;

	/// <summary>
	/// Starts at 0, so the first press shows pause.
	/// </summary>
	int x = 0;

	public void OnPress(){
		if (x == 0) {
			autorotateBtn.GetComponent<UITexture> ().mainTexture = pause;
			x = 1;
		}

		else if (x == 1) {
			autorotateBtn.GetComponent<UITexture> ().mainTexture = play;
			x = 0;
		}
	}
}
