/*
 * Keeps the open windows of a scene, the last opened on top, and whether a tips popup is open over
 * them. The back key closes the tips first, then the windows one by one.
 */
using System.Collections.Generic;
using UnityEngine;

public class CurrentWindowManager : MonoBehaviour {

	private List<WindowBehavior> windows = new List<WindowBehavior> ();
	private bool tipOpen;

	public void Open (WindowBehavior _window) {
		windows.Remove (_window);
		windows.Add (_window);
	}

	public void Closed (WindowBehavior _window) {
		windows.Remove (_window);
	}

	public bool CanClose () {
		return tipOpen || windows.Count > 0;
	}

	public void CloseCurrentWindow () {
		if (tipOpen) {
			FindObjectOfType<Tips> ().Close ();
		} else if (windows.Count > 0) {
			windows [windows.Count - 1].Close ();
		}
	}

	public void SetTipBool (bool _open) {
		tipOpen = _open;
	}
}
