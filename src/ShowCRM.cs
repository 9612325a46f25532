/*
 * Activates crmForm when pressed, and nothing here hides it again.
 */
using UnityEngine;

public class ShowCRM : MonoBehaviour {

	public GameObject crmForm;

	public void OnPress () {
		crmForm.SetActive (true);
	}
}
