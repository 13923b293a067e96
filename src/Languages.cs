/*
 * The languages of the text tables. The names match UnityEngine.SystemLanguage.
 */
public enum Languages {
	English,
	Portuguese
}
