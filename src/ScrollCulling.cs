/*
 * Shows only the entries of a scrolled list that are within the view.
 */
using UnityEngine;

public class ScrollCulling : MonoBehaviour {

	public Transform content;
	public float viewheight = 1920f;

	public void UpdateChildren () {
		for (int i = 0; i < content.childCount; i++) {
			Transform child = content.GetChild (i);
			child.gameObject.SetActive (Mathf.Abs (child.position.y - transform.position.y) <= viewheight);
		}
	}
}
