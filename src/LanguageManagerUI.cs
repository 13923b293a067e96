/*
 * Shows the current language-toggle label and flips the saved language.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LanguageManagerUI : MonoBehaviour {

	public Text languagelabel;

	LanguageManager lang;


	void Start () {
		if (lang == null) {
			lang = new LanguageManager ();
		}
		// While English is saved, the label shows the enUS text of row txt_language2; otherwise it
		// shows the ptBR text of txt_language1.
		if (SaveLoadLanguage.Load () == Languages.English) {
			languagelabel.text = Google2u.enUS.Instance.GetRow ("txt_language2")._TEXT;
		} else {
			languagelabel.text = Google2u.ptBR.Instance.GetRow ("txt_language1")._TEXT;
		}
	}

	public void ChangeLanguage ()
	{
		if (lang == null) {
			lang = new LanguageManager ();
		}
		if (SaveLoadLanguage.Load () == Languages.English) {
			SaveLoadLanguage.Save (Languages.Portuguese);
		}else{
			SaveLoadLanguage.Save (Languages.English);
		}
		// Reloading the level-select scene means components that build a LanguageManager in Start
		// read the new choice.
		SceneManager.LoadScene (Levelsname.LevelSelect.ToString ());
	}

}
