/*
 * When this object's collider is clicked, opens the hotspot panel with this hotspot's image; x
 * decides the see-in-action button: 0 hides it, 1 shows it, and other values leave it as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class HotspotImageShow : MonoBehaviour
{
	public GameObject hotspotPanel;
	public GameObject seeInActionBtn;
	public Sprite hotspotImage;
	public int x;
	
	// To show Hotspot Images directly without Strip Animation
	public void OnMouseDown()
	{
		hotspotPanel.SetActive(true);
		hotspotPanel.GetComponent<Image>().sprite = hotspotImage;
		
		if (x == 0)
	        {
			seeInActionBtn.SetActive(false);
		}
		else if (x == 1){
			 seeInActionBtn.SetActive(true);
		 }
	  }
}
