/*
 * Forwards a mouse release on this object to its parent's MenuControl.
 */
using UnityEngine;

public class inheritMenuControl : MonoBehaviour {
	void OnMouseUp() {
			transform.parent.GetComponent<MenuControl>().SendMessage("OnMouseUp");
		}
}
