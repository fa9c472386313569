/*
 * Raises Touch_down_click on a mouse press; it is invoked without a null check, so with no handler
 * subscribed the call throws.
 */
using UnityEngine;

public class Dailogesbutton : MonoBehaviour {

	public delegate void OnClickEvent();
	public event OnClickEvent Touch_down_click;

	void OnMouseDown () {
		Touch_down_click();
	}
}
