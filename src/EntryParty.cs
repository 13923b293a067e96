/*
 * The fade that covers the party screen while it comes in; the party's ranking lifts it.
 */
using UnityEngine;

public class EntryParty : MonoBehaviour {

	public Animator fadeanim;

	public void FadeOff () {
		fadeanim.SetTrigger ("fadeoff");
	}
}
