/*
 * Shows the first of four strip animations, hides the other three and plays its animation, then
 * gives the pressed button its selected sprite and the three others their normal ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class HotspotShow : MonoBehaviour
{
	public GameObject stripAnim1;	
	public GameObject stripAnim2;	
	public GameObject stripAnim3;
	public GameObject stripAnim4;
	public GameObject clickBtn;
	public GameObject unclickBtn1;
	public GameObject unclickBtn2;
	public GameObject unclickBtn3;
	public Sprite clickTexture;
	public Sprite unclickTexture1;
	public Sprite unclickTexture2;
	public Sprite unclickTexture3;
	
	public void OnPress()
	{
		stripAnim1.SetActive (true);
		stripAnim2.SetActive (false);
		stripAnim3.SetActive (false);
		stripAnim4.SetActive (false);
		stripAnim1.GetComponent<Animation>().Play ();
		clickBtn.GetComponent<Image>().sprite = clickTexture;
		unclickBtn1.GetComponent<Image>().sprite = unclickTexture1;
		unclickBtn2.GetComponent<Image>().sprite = unclickTexture2;
		unclickBtn3.GetComponent<Image>().sprite = unclickTexture3;
	}
}
