/*
 * The gameplay camera: it zooms in while a piece is dragged over the tower and out again, shakes
 * on broken lines and mistakes, follows the dragged piece up and down a tall tower (setlimits),
 * and at the end of a won level brings up the result window.
 */
using System.Collections;
using UnityEngine;

public class CameraLordaria : MonoBehaviour {

	public bool setlimits;
	//Verdadeiro enquanto a camera se move no zoom; a peca nao encaixa
	public bool canzoom;
	public float zoomdistance = 3f, zoomtime = 0.3f;
	public float shakeforce = 0.1f, shaketime = 0.3f;
	public float limitheight = 10f;
	public float endgamedelay = 1.5f;

	private Vector3 origin;
	private float height;
	private GameManager gamemanager;

	void Start () {
		origin = transform.localPosition;
		gamemanager = FindObjectOfType<GameManager> ();
	}

	void Update () {
		if (setlimits && gamemanager.gamecontrol == GameController.draggingpiece) {
			height = Mathf.Clamp ((Input.mousePosition.y / Screen.height - 0.5f) * limitheight, 0f, limitheight);
		} else {
			height = 0f;
		}
		if (!canzoom) {
			transform.localPosition = new Vector3 (transform.localPosition.x, origin.y + height, transform.localPosition.z);
		}
	}

	public void Zoomin () {
		StartCoroutine (Zoom (origin.z + zoomdistance));
	}

	public void Zoomout () {
		StartCoroutine (Zoom (origin.z));
	}

	IEnumerator Zoom (float _z) {
		canzoom = true;
		float _from = transform.localPosition.z;
		for (float t = 0f; t < zoomtime; t += Time.deltaTime) {
			transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y, Mathf.Lerp (_from, _z, t / zoomtime));
			yield return null;
		}
		transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y, _z);
		canzoom = false;
	}

	public void Shake () {
		StartCoroutine (Shaking (shakeforce));
	}

	public void ShakeError () {
		StartCoroutine (Shaking (shakeforce * 2f));
	}

	IEnumerator Shaking (float _force) {
		for (float t = 0f; t < shaketime; t += Time.deltaTime) {
			transform.localPosition = new Vector3 (origin.x + Random.Range (-_force, _force), transform.localPosition.y, transform.localPosition.z);
			yield return null;
		}
		transform.localPosition = new Vector3 (origin.x, transform.localPosition.y, transform.localPosition.z);
	}

	//Fim da fase ganha: mostra a janela de resultado
	public void EndGame () {
		StartCoroutine (ShowResult ());
	}

	IEnumerator ShowResult () {
		yield return new WaitForSeconds (endgamedelay);
		gamemanager.resultwindowcontainer.SetActive (true);
	}
}
