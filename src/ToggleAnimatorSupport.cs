/*
 * Plays a toggle's animation when the toggle changes. A change made with activeTrigger off is not
 * animated; the next one is again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleAnimatorSupport : MonoBehaviour {

	public bool activeTrigger = true;
	public Animator animator;

	void Awake () {
		GetComponent<Toggle> ().onValueChanged.AddListener (OnToggle);
	}

	void OnToggle (bool _on) {
		if (activeTrigger) animator.SetTrigger (_on ? "on" : "off");
		activeTrigger = true;
	}
}
