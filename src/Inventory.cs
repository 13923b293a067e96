/*
 * The player's magic wands, as the gameplay HUD shows them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour {

	public Text magicwandlabel;

	void Start () {
		magicwandlabel.text = SaveLoadLordaria.GetMagicWand ().ToString ();
	}

	//Presente do tutorial: uma varinha
	public void MagicWandPresent () {
		SaveLoadLordaria.SetMagicWand (1);
		magicwandlabel.text = SaveLoadLordaria.GetMagicWand ().ToString ();
	}
}
