/*
 * Pages the leaflet image by swipes or arrow buttons, keeping the page in Variables.imageindex1
 * between 0 and imageCount1 - 1. GalleryShow sets imageCount1 to 2, so there are two pages. A
 * forward move from page 0 lands on the last page and hides the next arrow, and any further
 * forward move changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the same as GallerySwipe, but uses Variables.imageindex1, imageCount1 and its own reset
/// flag, Variables.leaflet.
/// </summary>
public class LeafletSwipe : MonoBehaviour
{
	/// <summary>
	/// Minimum horizontal travel, in pixels, for a touch to count as a swipe; a shorter touch
	/// changes nothing.
	/// </summary>
	public float minSwipeDistX;
	private Vector2 startPos;
	public Sprite[] stocks;
	public GameObject toChange;
	public GameObject nextArrow;
	public GameObject preArrow;	
	
	void Update()
	{	
		// A one-time reset of its own, so GallerySwipe's does not take it.
		if (Variables.leaflet == 0) {
			toChange.GetComponent<Image>().sprite = stocks [0];
			preArrow.SetActive(false);
			nextArrow.SetActive(true);
			Variables.leaflet = 1;
		}

		else if (Variables.leaflet == 1 && Input.touchCount > 0) {
			// Only the first touch is tracked; Began stores its start and the matching Ended
			// measures only the x distance.
			Touch touch = Input.touches [0];
			switch (touch.phase) {
			case TouchPhase.Began:
				startPos = touch.position;
				break;

			case TouchPhase.Ended:
				float swipeDistHorizontal = (new Vector3 (touch.position.x, 0, 0) - new Vector3 (startPos.x, 0, 0)).magnitude;
				if (swipeDistHorizontal > minSwipeDistX) {					
					float swipeValue = Mathf.Sign (touch.position.x - startPos.x);
					// Moving the finger right goes back one page; moving it left goes forward one.
					if (swipeValue > 0) {
						Debug.Log ("RightSwipe");
						if (Variables.imageindex1 > 0) {
							Variables.imageindex1--;
							toChange.GetComponent<Image>().sprite = stocks [Variables.imageindex1];
						}
						if (Variables.imageindex1 == 0) {
							preArrow.SetActive(false);
							nextArrow.SetActive(true);
						}
						else {
							preArrow.SetActive(true);
							nextArrow.SetActive(true);
						}
					}
					else if (swipeValue < 0) {
						Debug.Log ("LeftSwipe");
						// stocks needs at least imageCount1 sprites, since the index can reach
						// imageCount1 - 1.
						if (Variables.imageindex1 < Variables.imageCount1 - 1) {
							Variables.imageindex1++;
							toChange.GetComponent<Image>().sprite = stocks [Variables.imageindex1];
						}
						if (Variables.imageindex1 == Variables.imageCount1 - 1) {
							nextArrow.SetActive(false);
							preArrow.SetActive(true);
						}
						else {
							nextArrow.SetActive(true);
							preArrow.SetActive(true);
						}
					}					
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Arrow buttons move one page with the same bounds and arrow visibility as a swipe.
	/// </summary>
	public void OnNext()
	{
		if (Variables.imageindex1 < Variables.imageCount1 - 1) {
			Variables.imageindex1++;
			toChange.GetComponent<Image>().sprite = stocks [Variables.imageindex1];
		}
		if (Variables.imageindex1 == Variables.imageCount1 - 1) {
			nextArrow.SetActive(false);
			preArrow.SetActive(true);
		}
		else {
			nextArrow.SetActive(true);
			preArrow.SetActive(true);
		}
	}
	
	public void OnPrevious()
	{
		if (Variables.imageindex1 > 0) {
			Variables.imageindex1--;
			toChange.GetComponent<Image>().sprite = stocks [Variables.imageindex1];
		}
		if (Variables.imageindex1 == 0) {
			preArrow.SetActive(false);
			nextArrow.SetActive(true);
		}
		else {
			preArrow.SetActive(true);
			nextArrow.SetActive(true);
		}
	}	
}
