/*
 * Keeps one eagerly built table of the three barrel rows, reachable either by key string or by the
 * rowIds enum.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// The diorama's barrels: minutes to fill and what a full one gives.
	public sealed class Diorama
	{
		/// <summary>
		/// Each enum value equals its row's position in Rows because the constructor adds rows in
		/// this same order; goldcontainer is 1, which gives the row built with "30" and "200".
		/// </summary>
		public enum rowIds { energycontainer, goldcontainer, pearlcontainer };

		public List<DioramaRow> Rows = new List<DioramaRow>();
		private List<string> names = new List<string>();

		public static Diorama Instance { get { return instance; } }
		static readonly Diorama instance = new Diorama();

		public string[] rowNames { get { return names.ToArray(); } }

		public DioramaRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		public DioramaRow GetRow(rowIds rowID)
		{
			return Rows[(int)rowID];
		}

		private Diorama()
		{
			names.Add("energycontainer"); Rows.Add(new DioramaRow("energycontainer", "60", "5"));
			names.Add("goldcontainer"); Rows.Add(new DioramaRow("goldcontainer", "30", "200"));
			names.Add("pearlcontainer"); Rows.Add(new DioramaRow("pearlcontainer", "120", "3"));
		}
	}
}
