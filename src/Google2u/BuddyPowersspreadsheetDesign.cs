/*
 * Builds the 25 buddy power rows once, in the private constructor run by the static instance
 * field, one for each id from char_1_1 to char_5_5. GetRow serves them by id and returns null for
 * an unknown id. names and Rows are filled in step, so a name's position in names is its row's
 * position in Rows. There is no enum lookup; the string id is the only key.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// Each buddy's power at each level, and at its second and third forms.
	public sealed class BuddyPowersspreadsheetDesign
	{
		/// <summary>
		/// Five rows per group in group order: char_1_x at positions 0 to 4, and so on up to
		/// char_5_x at 20 to 24.
		/// </summary>
		public List<BuddyPowersspreadsheetDesignRow> Rows = new List<BuddyPowersspreadsheetDesignRow>();
		private List<string> names = new List<string>();

		public static BuddyPowersspreadsheetDesign Instance { get { return instance; } }
		static readonly BuddyPowersspreadsheetDesign instance = new BuddyPowersspreadsheetDesign();

		/// <summary>
		/// Returns a new array copy on each call.
		/// </summary>
		public string[] rowNames { get { return names.ToArray(); } }

		/// <summary>
		/// IndexOf compares exactly, so "char_1_1" is found, while "Char_1_1" or "char_1_1 "
		/// returns null.
		/// </summary>
		public BuddyPowersspreadsheetDesignRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		private BuddyPowersspreadsheetDesign()
		{
			// Groups 1, 4 and 5 hold whole numbers. The _1 and _2 rows run 1,1,1,2,2,2,3,3,3,4;
			// the _3 and _4 rows add 1 to each level, and the _5 rows add 2. In every row EVO_1
			// repeats LEVEL_4 and EVO_2 repeats LEVEL_7, so char_1_3 gives 3 and 4.
			names.Add("char_1_1"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_1_1", "1", "1", "1", "2", "2", "2", "3", "3", "3", "4", "2", "3"));
			names.Add("char_1_2"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_1_2", "1", "1", "1", "2", "2", "2", "3", "3", "3", "4", "2", "3"));
			names.Add("char_1_3"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_1_3", "2", "2", "2", "3", "3", "3", "4", "4", "4", "5", "3", "4"));
			names.Add("char_1_4"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_1_4", "2", "2", "2", "3", "3", "3", "4", "4", "4", "5", "3", "4"));
			names.Add("char_1_5"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_1_5", "3", "3", "3", "4", "4", "4", "5", "5", "5", "6", "4", "5"));
			// Groups 2 and 3 hold percentages as text with a "%" sign, which int.Parse rejects as
			// they stand. Each level adds 10 points, starting at 10% for _1 and rising by 5 per
			// buddy number to 30% for _5. So char_2_3 runs from 20% to 110%, with EVO_1 50% and
			// EVO_2 80%.
			names.Add("char_2_1"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_2_1", "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "40%", "70%"));
			names.Add("char_2_2"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_2_2", "15%", "25%", "35%", "45%", "55%", "65%", "75%", "85%", "95%", "105%", "45%", "75%"));
			names.Add("char_2_3"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_2_3", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "110%", "50%", "80%"));
			names.Add("char_2_4"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_2_4", "25%", "35%", "45%", "55%", "65%", "75%", "85%", "95%", "105%", "115%", "55%", "85%"));
			names.Add("char_2_5"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_2_5", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "110%", "120%", "60%", "90%"));
			// Group 3 repeats group 2 row for row.
			names.Add("char_3_1"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_3_1", "10%", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "40%", "70%"));
			names.Add("char_3_2"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_3_2", "15%", "25%", "35%", "45%", "55%", "65%", "75%", "85%", "95%", "105%", "45%", "75%"));
			names.Add("char_3_3"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_3_3", "20%", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "110%", "50%", "80%"));
			names.Add("char_3_4"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_3_4", "25%", "35%", "45%", "55%", "65%", "75%", "85%", "95%", "105%", "115%", "55%", "85%"));
			names.Add("char_3_5"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_3_5", "30%", "40%", "50%", "60%", "70%", "80%", "90%", "100%", "110%", "120%", "60%", "90%"));
			// Groups 4 and 5 repeat group 1 row for row.
			names.Add("char_4_1"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_4_1", "1", "1", "1", "2", "2", "2", "3", "3", "3", "4", "2", "3"));
			names.Add("char_4_2"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_4_2", "1", "1", "1", "2", "2", "2", "3", "3", "3", "4", "2", "3"));
			names.Add("char_4_3"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_4_3", "2", "2", "2", "3", "3", "3", "4", "4", "4", "5", "3", "4"));
			names.Add("char_4_4"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_4_4", "2", "2", "2", "3", "3", "3", "4", "4", "4", "5", "3", "4"));
			names.Add("char_4_5"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_4_5", "3", "3", "3", "4", "4", "4", "5", "5", "5", "6", "4", "5"));
			names.Add("char_5_1"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_5_1", "1", "1", "1", "2", "2", "2", "3", "3", "3", "4", "2", "3"));
			names.Add("char_5_2"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_5_2", "1", "1", "1", "2", "2", "2", "3", "3", "3", "4", "2", "3"));
			names.Add("char_5_3"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_5_3", "2", "2", "2", "3", "3", "3", "4", "4", "4", "5", "3", "4"));
			names.Add("char_5_4"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_5_4", "2", "2", "2", "3", "3", "3", "4", "4", "4", "5", "3", "4"));
			names.Add("char_5_5"); Rows.Add(new BuddyPowersspreadsheetDesignRow("char_5_5", "3", "3", "3", "4", "4", "4", "5", "5", "5", "6", "4", "5"));
		}
	}
}
