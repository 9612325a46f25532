/*
 * Toggles a lock button between two sprites, keeping its state in x and copying it into
 * Variables.lockAnim; x values other than 0 and 1 make presses do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockBtn : MonoBehaviour {
	public GameObject lockBtn;
	public Sprite lockText;
	public Sprite unlockText;

	public int x;

	public void OnPress () {
		if (x == 0) {
			lockBtn.GetComponent<Image>().sprite = lockText;
			x = 1;
			Variables.lockAnim = 1;
		}
		else if (x == 1) {
			lockBtn.GetComponent<Image>().sprite = unlockText;
			x = 0;
			Variables.lockAnim = 0;
		}		
	}
}
