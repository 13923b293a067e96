/*
 * Loads the scene set on it, for a button or an animation event.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour {

	public Levelsname scene;

	public void LoadScene () {
		SceneManager.LoadScene (scene.ToString ());
	}
}
