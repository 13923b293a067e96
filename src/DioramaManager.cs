/*
 * Handles the Escape key in the diorama scene. Once tutorial flag 20 is triggered (reread on every
 * press), it closes the current window when CurrentWindowManager allows it and otherwise calls
 * LevelLoader.LoadScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class DioramaManager : MonoBehaviour {

	public CurrentWindowManager winManager;
	public LevelLoader levelLoader;

	private bool hasPassedTutorial;

	void Start () 
	{
		hasPassedTutorial = SaveLoadLordaria.GetTutorialTriggered(20);
	}

	void Update () 
	{
        if (Input.GetKeyDown(KeyCode.Escape))
        {
			hasPassedTutorial= SaveLoadLordaria.GetTutorialTriggered(20);
			if(hasPassedTutorial)
			{
				if (winManager.CanClose())
				{
					winManager.CloseCurrentWindow();
				}
				else
				{
					levelLoader.LoadScene();
				}
			}
        }
	}
}
