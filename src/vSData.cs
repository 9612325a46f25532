/*
 * Plain data holder for a title, a thumbnail string and an id, assigned by the constructor.
 */
using UnityEngine;

public class vSData {

	public string title;
	public string thumbnail;
	public string id;

	public vSData (string newtitle, string newthumbnail, string newId) {
		title = newtitle;
		thumbnail = newthumbnail;
		id = newId;
	}
}
