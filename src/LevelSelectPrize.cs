/*
 * The prize window of the level select: one slot per prize kind (gold, gold, wand, rune, rare
 * rune, key, pearls, heal, switch, buddy), each with its label.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectPrize : MonoBehaviour {

	public GameObject prizewindow;
	public GameObject[] prizes;
	public Text[] prizelabels;

	public void SetPrizes (int _prize, string _label) {
		prizes [_prize].SetActive (true);
		prizelabels [_prize].text = _label;
	}

	public void ShowPrizes () {
		prizewindow.SetActive (true);
	}
}
