/*
 * Keeps one eagerly built table of level limits, keyed by world name or by a single letter, stored
 * beside a parallel key list and looked up through GetRow.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// The last level of each world and of each side path.
	public sealed class LordariaLevels_limiter
	{
		public List<LordariaLevels_limiterRow> Rows = new List<LordariaLevels_limiterRow>();
		private List<string> names = new List<string>();

		public static LordariaLevels_limiter Instance { get { return instance; } }
		static readonly LordariaLevels_limiter instance = new LordariaLevels_limiter();

		public string[] rowNames { get { return names.ToArray(); } }

		/// <summary>
		/// Only string keys exist, and they are compared case-sensitively; "world4" or "a" returns
		/// null, so callers must pass keys exactly as they are added below.
		/// </summary>
		public LordariaLevels_limiterRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		private LordariaLevels_limiter()
		{
			// The three worlds have limits of 21, 17 and 15, and each limit is kept as text, as
			// given to the row constructor.
			names.Add("world1"); Rows.Add(new LordariaLevels_limiterRow("world1", "21"));
			names.Add("world2"); Rows.Add(new LordariaLevels_limiterRow("world2", "17"));
			names.Add("world3"); Rows.Add(new LordariaLevels_limiterRow("world3", "15"));
			// Sixteen letter keys, A through P, each with a limit of 3, follow the worlds at
			// indices 3 to 18.
			names.Add("A"); Rows.Add(new LordariaLevels_limiterRow("A", "3"));
			names.Add("B"); Rows.Add(new LordariaLevels_limiterRow("B", "3"));
			names.Add("C"); Rows.Add(new LordariaLevels_limiterRow("C", "3"));
			names.Add("D"); Rows.Add(new LordariaLevels_limiterRow("D", "3"));
			names.Add("E"); Rows.Add(new LordariaLevels_limiterRow("E", "3"));
			names.Add("F"); Rows.Add(new LordariaLevels_limiterRow("F", "3"));
			names.Add("G"); Rows.Add(new LordariaLevels_limiterRow("G", "3"));
			names.Add("H"); Rows.Add(new LordariaLevels_limiterRow("H", "3"));
			names.Add("I"); Rows.Add(new LordariaLevels_limiterRow("I", "3"));
			names.Add("J"); Rows.Add(new LordariaLevels_limiterRow("J", "3"));
			names.Add("K"); Rows.Add(new LordariaLevels_limiterRow("K", "3"));
			names.Add("L"); Rows.Add(new LordariaLevels_limiterRow("L", "3"));
			names.Add("M"); Rows.Add(new LordariaLevels_limiterRow("M", "3"));
			names.Add("N"); Rows.Add(new LordariaLevels_limiterRow("N", "3"));
			names.Add("O"); Rows.Add(new LordariaLevels_limiterRow("O", "3"));
			names.Add("P"); Rows.Add(new LordariaLevels_limiterRow("P", "3"));
		}
	}
}
