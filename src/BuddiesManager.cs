/*
 * The party screen's list of the buddies the player owns, one entry each.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the entries in group order, char_1_1 through char_5_5, so the list never holds a buddy
/// the player doesn't own.
/// </summary>
public class BuddiesManager : MonoBehaviour {

	public GameObject buddyPrefab;
	public Transform listcontent;

	/// <summary>
	/// GetBuddyList returns this same list, not a copy, so callers see it emptied and refilled on
	/// each rebuild.
	/// </summary>
	private List<GameObject> buddylist = new List<GameObject> ();

	void Start () {
		StartCoroutine (SetActiveBuddies ());
	}

	public List<GameObject> GetBuddyList () {
		return buddylist;
	}

	public IEnumerator SetActiveBuddies () {
		for (int i = 0; i < buddylist.Count; i++) {
			Destroy (buddylist [i]);
		}
		buddylist.Clear ();
		// Destroy only takes effect at the end of the frame, so waiting one frame lets the old
		// entries leave before the new ones are made.
		yield return null;
		for (int i = 1; i <= 5; i++) {
			for (int j = 1; j <= 5; j++) {
				if (SaveLoadLordaria.GetMyBuddies (i, j)) {
					GameObject entry = Instantiate (buddyPrefab, listcontent, false);
					Buddies buddy = entry.GetComponent<Buddies> ();
					// The id must be set before StartBuddie, which looks up its table rows by it.
					buddy.buddieID = "char_" + i + "_" + j;
					buddy.StartBuddie ();
					buddylist.Add (entry);
				}
			}
		}
	}
}
