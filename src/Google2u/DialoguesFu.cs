/*
 * Keeps one eagerly built instance that holds the dialogue rows in insertion order beside a
 * parallel list of their keys; GetRow finds a key's position in the key list and returns the row
 * at that same position.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// Who speaks each page of the tutorial dialogues (0 is Kate) and with which face; the text is in the language tables.
	public sealed class DialoguesFu
	{
		public List<DialoguesFuRow> Rows = new List<DialoguesFuRow>();
		/// <summary>
		/// names[i] is the key of Rows[i]; a row added to one list needs its key added to the other
		/// at the same index, or GetRow returns the wrong row.
		/// </summary>
		private List<string> names = new List<string>();

		public static DialoguesFu Instance { get { return instance; } }
		static readonly DialoguesFu instance = new DialoguesFu();

		/// <summary>
		/// Returns a copy of the key list, so changing the returned array leaves the table
		/// unchanged.
		/// </summary>
		public string[] rowNames { get { return names.ToArray(); } }

		/// <summary>
		/// Linear, case-sensitive search: "tutorial_5_text_2" sits at index 2 and returns that row,
		/// while an unknown key returns null.
		/// </summary>
		public DialoguesFuRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		private DialoguesFu()
		{
			names.Add("tutorial_4_text_1"); Rows.Add(new DialoguesFuRow("tutorial_4_text_1", "0", "2", "Kate"));
			names.Add("tutorial_5_text_1"); Rows.Add(new DialoguesFuRow("tutorial_5_text_1", "0", "0", "Kate"));
			names.Add("tutorial_5_text_2"); Rows.Add(new DialoguesFuRow("tutorial_5_text_2", "1", "0", "Ecco"));
			names.Add("tutorial_5_text_3"); Rows.Add(new DialoguesFuRow("tutorial_5_text_3", "0", "1", "Kate"));
			names.Add("tutorial_11_text_1"); Rows.Add(new DialoguesFuRow("tutorial_11_text_1", "0", "2", "Kate"));
			names.Add("tutorial_11_text_2"); Rows.Add(new DialoguesFuRow("tutorial_11_text_2", "0", "0", "Kate"));
			names.Add("tutorial_11_text_3"); Rows.Add(new DialoguesFuRow("tutorial_11_text_3", "0", "1", "Kate"));
			names.Add("tutorial_12_text_1"); Rows.Add(new DialoguesFuRow("tutorial_12_text_1", "0", "1", "Kate"));
			names.Add("tutorial_14_text_1"); Rows.Add(new DialoguesFuRow("tutorial_14_text_1", "1", "0", "Ecco"));
			names.Add("tutorial_14_text_2"); Rows.Add(new DialoguesFuRow("tutorial_14_text_2", "0", "0", "Kate"));
			names.Add("tutorial_14_text_3"); Rows.Add(new DialoguesFuRow("tutorial_14_text_3", "1", "1", "Ecco"));
			names.Add("tutorial_14_text_4"); Rows.Add(new DialoguesFuRow("tutorial_14_text_4", "0", "1", "Kate"));
		}
	}
}
