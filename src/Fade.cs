/*
 * The screen fade between scenes, and the overlay shown while the game waits for the server.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Fade : MonoBehaviour {

	public Animator fadeanim;
	public GameObject waitoverlay;
	public float fadetime = 0.5f;

	//Escurece a tela e carrega a cena
	public void FadeOut (string _scene) {
		fadeanim.SetTrigger ("fadeout");
		StartCoroutine (LoadAfterFade (_scene));
	}

	IEnumerator LoadAfterFade (string _scene) {
		yield return new WaitForSeconds (fadetime);
		SceneManager.LoadScene (_scene);
	}

	//Mostra a espera pelo servidor
	public void WaitDB () {
		waitoverlay.SetActive (true);
	}
}
