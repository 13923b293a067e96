/*
 * Loads the text sheet for the saved language into two lists, rowNames and Rows, matched by index,
 * and looks up text by row name. Any language other than Portuguese falls back to English.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


public class LanguageManager {
	private List<LanguageRow> rows;
	private string[] RowNames;

	public LanguageManager ()
	{

		Languages l = SaveLoadLanguage.Load ();
		switch (l) {
		case Languages.English:
			RowNames = Google2u.enUS.Instance.rowNames;
			this.rows = new List<LanguageRow> ();
			// Each sheet row is wrapped in a LanguageRow, so callers read _TEXT the same way
			// whichever sheet it came from.
			for (int i = 0; i < Google2u.enUS.Instance.Rows.Count; i++) {
				this.rows.Add (new LanguageRow (Google2u.enUS.Instance.Rows [i]));
			}
			break;
		case Languages.Portuguese:
			RowNames = Google2u.ptBR.Instance.rowNames;
			this.rows = new List<LanguageRow> ();
			for (int i = 0; i < Google2u.ptBR.Instance.Rows.Count; i++) {
				this.rows.Add (new LanguageRow (Google2u.ptBR.Instance.Rows [i]));
			}
			break;
		default:
			RowNames = Google2u.enUS.Instance.rowNames;
			this.rows = new List<LanguageRow> ();
			for (int i = 0; i < Google2u.enUS.Instance.Rows.Count; i++) {
				this.rows.Add (new LanguageRow (Google2u.enUS.Instance.Rows [i]));
			}
			break;
		}

	}

	public string[] rowNames {
		get {
			return RowNames;
		}
	}

	public List<LanguageRow> Rows {
		get { return rows; }
	}

	public LanguageRow GetRow (string rowString)
	{
		// Scans every name and keeps the last match, so it returns null when no name matches.
		LanguageRow retRow = null;
		try {
			for (int i = 0; i < rowNames.Length; i++) {
				if (rowNames [i] == rowString) {
					retRow = Rows [i];
				}
			}
		} catch (ArgumentException) {
			Debug.LogError (rowString + " is not a member of the rowIds enumeration.");
		}

		return retRow;
	}
}

public class LanguageRow{
	public string _TEXT;


	public LanguageRow (Google2u.enUSRow row)
	{
		_TEXT = row._TEXT;
	
	}
	public LanguageRow (Google2u.ptBRRow row)
	{
		_TEXT = row._TEXT;

	}
}
