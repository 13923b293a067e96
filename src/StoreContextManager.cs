/*
 * Opens the store on what the player lacks: pearls, gold, energy, or a key for a lost chest.
 */
using UnityEngine;

public class StoreContextManager : MonoBehaviour {

	public GameObject store;
	//0 perolas, 1 ouro, 2 energia, 3 chave do bau
	public GameObject[] contexts;

	public void ContextPearl () { Open (0); }
	public void ContextGold () { Open (1); }
	public void NoEnergy () { Open (2); }
	public void ContextKeyloot () { Open (3); }

	void Open (int _context) {
		store.SetActive (true);
		for (int i = 0; i < contexts.Length; i++) {
			contexts [i].SetActive (i == _context);
		}
	}
}
