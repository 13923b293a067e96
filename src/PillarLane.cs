/*
 * One lane of one face of the tower, the parent of its four cells. It opens its cells when the
 * tower appears; an ice lane takes one full line to break the ice before it can break; at the end
 * of its destroy animation the lane leaves the tower.
 */
using UnityEngine;

public class PillarLane : MonoBehaviour {

	public bool iceLane;

	public void OpenAllSlots () {
		Open ("open");
	}

	public void OpenAllSlotsEndless () {
		Open ("openendless");
	}

	void Open (string _trigger) {
		foreach (Slot _slot in GetComponentsInChildren<Slot> (true)) {
			Animator _anim = _slot.GetComponent<Animator> ();
			if (_anim != null) _anim.SetTrigger (_trigger);
		}
	}

	public bool GetIsIceLane () {
		return iceLane;
	}

	//A linha cheia quebra o gelo; na proxima vez ela quebra
	public void FreezeSlots () {
		iceLane = false;
		GetComponent<Animator> ().SetTrigger ("breakice");
	}

	//Evento do fim da animacao "destroy"
	public void DestroyLane () {
		transform.SetParent (null);
		Destroy (gameObject);
	}
}
