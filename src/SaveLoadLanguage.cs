/*
 * Stores the language choice as an int under the PlayerPrefs key Language, with 1 for English and
 * 0 for Portuguese, and reads it back.
 */
using UnityEngine;

public static class SaveLoadLanguage {
    public static void Save(Languages selection) {
		// Any other enum value writes nothing and leaves the stored choice as it was.
		switch (selection) {
		case Languages.English:
			PlayerPrefs.SetInt ("Language", 1);
			break;
		case Languages.Portuguese:
			PlayerPrefs.SetInt ("Language", 0);
			break;
		}
    }

	public static Languages getSystemLanguage(){
		string t = Application.systemLanguage.ToString();
		// Matches the device language by enum name; anything other than English or Portuguese
		// reads as English.
		if (t.Equals(Languages.English.ToString())){
			return Languages.English;		
		}else if (t.Equals(Languages.Portuguese.ToString()) ){
			return Languages.Portuguese;		
		}

		return Languages.English;		
	
	}


    public static Languages Load() {
		// A missing key or an unknown number reads as English.
		if (!PlayerPrefs.HasKey ("Language")) {
			return Languages.English;
		}
        int myLanguage = PlayerPrefs.GetInt("Language");
        switch (myLanguage) {
		case 1:
			return Languages.English;
		case 0:
			return Languages.Portuguese;

		default:
			return Languages.English;
        }
    }
}
