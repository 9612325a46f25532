/*
 * Hides all four assigned target objects on a single press.
 */
using UnityEngine;

public class HideHotspots : MonoBehaviour
{
	public GameObject target1;	
	public GameObject target2;	
	public GameObject target3;
	public GameObject target4;
	
	public void OnPress()
	{
		target1.SetActive (false);
		target2.SetActive (false);
		target3.SetActive (false);
		target4.SetActive (false);		
	}
}
