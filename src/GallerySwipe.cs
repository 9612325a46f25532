/*
 * Pages through the stocks sprites in one Image by horizontal swipe or by arrow buttons, keeping
 * the page in Variables.imageIndex between 0 and imageCount - 1 and showing only the arrows that
 * can move. Variables.gallery is the shared reset flag: 0 makes the next Update show the first
 * image and switch to 1, the state in which swipes are read.
 */
using UnityEngine;
using UnityEngine.UI;

public class GallerySwipe : MonoBehaviour
{
	/// <summary>
	/// A swipe must travel more than this many pixels horizontally; vertical movement is ignored.
	/// </summary>
	public float minSwipeDistX;
	private Vector2 startPos;
	public Sprite[] stocks;
	public GameObject toChange;
	public GameObject nextArrow;
	public GameObject preArrow;	
	
	void Update()
	{	
		if (Variables.gallery == 0) {
			toChange.GetComponent<Image>().sprite = stocks [0];
			preArrow.SetActive(false);
			nextArrow.SetActive(true);
			Variables.gallery = 1;
		}

		else if (Variables.gallery == 1 && Input.touchCount > 0) {
			// Only the first touch is read; its start is stored on Began and compared on Ended.
			Touch touch = Input.touches [0];
			switch (touch.phase) {
			case TouchPhase.Began:
				startPos = touch.position;
				break;

			case TouchPhase.Ended:
				float swipeDistHorizontal = (new Vector3 (touch.position.x, 0, 0) - new Vector3 (startPos.x, 0, 0)).magnitude;
				if (swipeDistHorizontal > minSwipeDistX) {					
					// A rightward swipe goes back one page and a leftward one goes forward one.
					float swipeValue = Mathf.Sign (touch.position.x - startPos.x);
					if (swipeValue > 0) {
						Debug.Log ("RightSwipe");
						if (Variables.imageIndex > 0) {
							Variables.imageIndex--;
							toChange.GetComponent<Image>().sprite = stocks [Variables.imageIndex];
						}
						if (Variables.imageIndex == 0) {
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
						// With imageCount 8, index 7 is the last page: another forward swipe
						// leaves it there and hides the next arrow, so stocks needs at least
						// imageCount sprites.
						if (Variables.imageIndex < Variables.imageCount - 1) {
							Variables.imageIndex++;
							toChange.GetComponent<Image>().sprite = stocks [Variables.imageIndex];
						}
						if (Variables.imageIndex == Variables.imageCount - 1) {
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
	/// Arrow buttons apply the same bounds and arrow visibility as swipes.
	/// </summary>
	public void OnNext()
	{
		if (Variables.imageIndex < Variables.imageCount - 1) {
			Variables.imageIndex++;
			toChange.GetComponent<Image>().sprite = stocks [Variables.imageIndex];
		}
		if (Variables.imageIndex == Variables.imageCount - 1) {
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
		if (Variables.imageIndex > 0) {
			Variables.imageIndex--;
			toChange.GetComponent<Image>().sprite = stocks [Variables.imageIndex];
		}
		if (Variables.imageIndex == 0) {
			preArrow.SetActive(false);
			nextArrow.SetActive(true);
		}
		else {
			preArrow.SetActive(true);
			nextArrow.SetActive(true);
		}
	}	
}
