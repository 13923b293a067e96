/*
 * Builds the ten evolution levels once, in the private constructor run by the static instance
 * field, and serves them by row name or by rowIds. names and Rows are filled in step, so a name's
 * position in names is its row's position in Rows. GetRow by name returns null when the name is
 * absent. GetRow by rowIds indexes Rows directly by the enum's value.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// The cost, tank points and time of each buddy evolution level.
	public sealed class BuddieEvolutionSheet
	{
		/// <summary>
		/// Member order must match the order rows are added in the constructor: evolutionLv_1 has
		/// value 0 and reads Rows[0], and evolutionLv_10 reads Rows[9]. Reordering either side
		/// makes GetRow(rowIds) return the wrong row.
		/// </summary>
		public enum rowIds { evolutionLv_1, evolutionLv_2, evolutionLv_3, evolutionLv_4, evolutionLv_5, evolutionLv_6, evolutionLv_7, evolutionLv_8, evolutionLv_9, evolutionLv_10 };

		public List<BuddieEvolutionSheetRow> Rows = new List<BuddieEvolutionSheetRow>();
		private List<string> names = new List<string>();

		public static BuddieEvolutionSheet Instance { get { return instance; } }
		static readonly BuddieEvolutionSheet instance = new BuddieEvolutionSheet();

		/// <summary>
		/// ToArray gives a new copy on each call, so changing it leaves the lookup untouched.
		/// </summary>
		public string[] rowNames { get { return names.ToArray(); } }

		public BuddieEvolutionSheetRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		public BuddieEvolutionSheetRow GetRow(rowIds rowID)
		{
			return Rows[(int)rowID];
		}

		private BuddieEvolutionSheet()
		{
			// Cost is 150 times (level − 1) squared: level 4 gives 150 × 9 = 1350. Time is 5
			// minutes times the same square, 9 × 5 = 45 minutes. Points are 10 × level. The two
			// label columns repeat cost and time as display text.
			names.Add("evolutionLv_1"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_1", "0", "10", "0", "0h 00m", "00:00:00"));
			names.Add("evolutionLv_2"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_2", "150", "20", "150", "0h 05m", "00:05:00"));
			names.Add("evolutionLv_3"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_3", "600", "30", "600", "0h 20m", "00:20:00"));
			names.Add("evolutionLv_4"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_4", "1350", "40", "1350", "0h 45m", "00:45:00"));
			names.Add("evolutionLv_5"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_5", "2400", "50", "2400", "1h 20m", "01:20:00"));
			names.Add("evolutionLv_6"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_6", "3750", "60", "3750", "2h 05m", "02:05:00"));
			names.Add("evolutionLv_7"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_7", "5400", "70", "5400", "3h 00m", "03:00:00"));
			names.Add("evolutionLv_8"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_8", "7350", "80", "7350", "4h 05m", "04:05:00"));
			names.Add("evolutionLv_9"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_9", "9600", "90", "9600", "5h 20m", "05:20:00"));
			names.Add("evolutionLv_10"); Rows.Add(new BuddieEvolutionSheetRow("evolutionLv_10", "12150", "100", "12150", "6h 45m", "06:45:00"));
		}
	}
}
