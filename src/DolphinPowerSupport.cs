/*
 * The dolphin buddy's shield over the life bar: how many blocks it protects out of the life.
 */
using UnityEngine;
using UnityEngine.UI;

public class DolphinPowerSupport : MonoBehaviour {

	public Animator shieldanim;
	public Text shieldlabel;

	public void StartProtect (int _shield, int _maxlife) {
		shieldlabel.text = _shield + "/" + _maxlife;
		shieldanim.SetInteger ("shield", _shield);
		shieldanim.SetTrigger ("protect");
	}
}
