/*
 * Builds the 25 rows buddy_1 to buddy_25 once, in the private constructor run by the static
 * instance field, and serves them by row name through GetRow, which returns null when the name is
 * absent. names and Rows are filled in step, so buddy_n sits at Rows[n − 1]. Each row ties a place
 * in the order to a buddy id of the char_group_number form, with its wand, normal rune and rare
 * rune counts.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// The buddies in the order they are freed, with the wands and runes the prison asks for each.
	public sealed class BuddySortedSpreadsheet
	{
		/// <summary>
		/// Each char id appears once. The order takes the first buddy of every group, char_1_1 to
		/// char_5_1, then the second of every group, and so on up to char_5_5.
		/// </summary>
		public List<BuddySortedSpreadsheetRow> Rows = new List<BuddySortedSpreadsheetRow>();
		private List<string> names = new List<string>();

		public static BuddySortedSpreadsheet Instance { get { return instance; } }
		static readonly BuddySortedSpreadsheet instance = new BuddySortedSpreadsheet();

		public string[] rowNames { get { return names.ToArray(); } }

		/// <summary>
		/// Keys are the buddy_n names, not the char ids, so GetRow("char_1_1") returns null;
		/// finding a char id means scanning Rows and comparing _BUDDYID.
		/// </summary>
		public BuddySortedSpreadsheetRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		private BuddySortedSpreadsheet()
		{
			// Counts never fall down the list. The first five cost nothing. Wands are 0 up to
			// buddy_15 and 1 from buddy_16. Normal runes step up by one at buddy_6, 10, 14, 18 and
			// 22, reaching 5. Rare runes are 0 up to buddy_13, 1 from buddy_14 and 2 from
			// buddy_22.
			names.Add("buddy_1"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_1", "char_1_1", "0", "0", "0"));
			names.Add("buddy_2"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_2", "char_2_1", "0", "0", "0"));
			names.Add("buddy_3"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_3", "char_3_1", "0", "0", "0"));
			names.Add("buddy_4"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_4", "char_4_1", "0", "0", "0"));
			names.Add("buddy_5"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_5", "char_5_1", "0", "0", "0"));
			names.Add("buddy_6"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_6", "char_1_2", "0", "1", "0"));
			names.Add("buddy_7"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_7", "char_2_2", "0", "1", "0"));
			names.Add("buddy_8"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_8", "char_3_2", "0", "1", "0"));
			names.Add("buddy_9"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_9", "char_4_2", "0", "1", "0"));
			names.Add("buddy_10"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_10", "char_5_2", "0", "2", "0"));
			names.Add("buddy_11"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_11", "char_1_3", "0", "2", "0"));
			names.Add("buddy_12"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_12", "char_2_3", "0", "2", "0"));
			names.Add("buddy_13"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_13", "char_3_3", "0", "2", "0"));
			names.Add("buddy_14"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_14", "char_4_3", "0", "3", "1"));
			names.Add("buddy_15"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_15", "char_5_3", "0", "3", "1"));
			names.Add("buddy_16"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_16", "char_1_4", "1", "3", "1"));
			names.Add("buddy_17"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_17", "char_2_4", "1", "3", "1"));
			names.Add("buddy_18"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_18", "char_3_4", "1", "4", "1"));
			names.Add("buddy_19"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_19", "char_4_4", "1", "4", "1"));
			names.Add("buddy_20"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_20", "char_5_4", "1", "4", "1"));
			names.Add("buddy_21"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_21", "char_1_5", "1", "4", "1"));
			names.Add("buddy_22"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_22", "char_2_5", "1", "5", "2"));
			names.Add("buddy_23"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_23", "char_3_5", "1", "5", "2"));
			names.Add("buddy_24"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_24", "char_4_5", "1", "5", "2"));
			names.Add("buddy_25"); Rows.Add(new BuddySortedSpreadsheetRow("buddy_25", "char_5_5", "1", "5", "2"));
		}
	}
}
