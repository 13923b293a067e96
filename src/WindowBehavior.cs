/*
 * A window of the interface. While its object is active it is one of the open windows that the
 * back key closes, the last opened first.
 */
using UnityEngine;

public class WindowBehavior : MonoBehaviour {

	public Animator animator;

	void OnEnable () {
		CurrentWindowManager manager = FindObjectOfType<CurrentWindowManager> ();
		if (manager != null) manager.Open (this);
	}

	void OnDisable () {
		CurrentWindowManager manager = FindObjectOfType<CurrentWindowManager> ();
		if (manager != null) manager.Closed (this);
	}

	public void Close () {
		animator.Play ("Close");
		gameObject.SetActive (false);
	}
}
