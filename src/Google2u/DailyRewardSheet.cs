/*
 * Builds the fifteen daily reward rows, Day1 to Day15, once, in the private constructor run by the
 * static instance field, and serves them by name through GetRow. names and Rows are filled in
 * step, so DayN sits at Rows[N − 1]. A name outside Day1 to Day15, such as Day0 or Day16, gives
 * null.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// The prizes of each day in a row of the daily reward: item ids (1-2 gold, 3 wand, 4 rune, 5 rare rune, 6 key, 7 pearls, 8 heal, 9 switch, 10 Jovi) and amounts.
	public sealed class DailyRewardSheet
	{
		public List<DailyRewardSheetRow> Rows = new List<DailyRewardSheetRow>();
		private List<string> names = new List<string>();

		public static DailyRewardSheet Instance { get { return instance; } }
		static readonly DailyRewardSheet instance = new DailyRewardSheet();

		public string[] rowNames { get { return names.ToArray(); } }

		public DailyRewardSheetRow GetRow(string rowString)
		{
			// Names compare exactly, so "day1" is not found and GetRow returns null.
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		private DailyRewardSheet()
		{
			names.Add("Day1"); Rows.Add(new DailyRewardSheetRow("Day1", "1", "10"));
			names.Add("Day2"); Rows.Add(new DailyRewardSheetRow("Day2", "7", "2"));
			names.Add("Day3"); Rows.Add(new DailyRewardSheetRow("Day3", "4", "1"));
			names.Add("Day4"); Rows.Add(new DailyRewardSheetRow("Day4", "2", "200"));
			names.Add("Day5"); Rows.Add(new DailyRewardSheetRow("Day5", "8", "1"));
			names.Add("Day6"); Rows.Add(new DailyRewardSheetRow("Day6", "3", "1"));
			names.Add("Day7"); Rows.Add(new DailyRewardSheetRow("Day7", "7", "5"));
			names.Add("Day8"); Rows.Add(new DailyRewardSheetRow("Day8", "9", "1"));
			names.Add("Day9"); Rows.Add(new DailyRewardSheetRow("Day9", "5", "1"));
			names.Add("Day10"); Rows.Add(new DailyRewardSheetRow("Day10", "6", "1"));
			// From Day11, some days give two items. The id text and the amount text are comma
			// lists of equal length that line up entry by entry, so Day14 pairs item 2 with 500
			// and item 7 with 10.
			names.Add("Day11"); Rows.Add(new DailyRewardSheetRow("Day11", "1,4", "10,1"));
			names.Add("Day12"); Rows.Add(new DailyRewardSheetRow("Day12", "7", "10"));
			names.Add("Day13"); Rows.Add(new DailyRewardSheetRow("Day13", "3,5", "1,1"));
			names.Add("Day14"); Rows.Add(new DailyRewardSheetRow("Day14", "2,7", "500,10"));
			names.Add("Day15"); Rows.Add(new DailyRewardSheetRow("Day15", "10,7", "1,30"));
		}
	}
}
