/*
 * Keeps one cooldown string per key in a single shared table, built when the class is first used.
 * The constructor appends each key to names and its row to Rows in lockstep, so a key's position
 * in names is its row's index in Rows. GetRow depends on that pairing, and rowNames returns a copy
 * of the keys. The keys run from A1 to P3: sixteen letters with three rows each, 48 in all.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// How long a side-path level rests after a win, hours:minutes.
	public sealed class Lordaria_chests
	{
		/// <summary>
		/// Rows can be changed directly, but names is private, so only the constructor keeps the
		/// two lists aligned.
		/// </summary>
		public List<Lordaria_chestsRow> Rows = new List<Lordaria_chestsRow>();
		private List<string> names = new List<string>();

		public static Lordaria_chests Instance { get { return instance; } }
		static readonly Lordaria_chests instance = new Lordaria_chests();

		/// <summary>
		/// ToArray makes a fresh copy on each call, so changing the returned array leaves the table
		/// alone.
		/// </summary>
		public string[] rowNames { get { return names.ToArray(); } }

		/// <summary>
		/// Exact, case-sensitive match through a linear search. "a1" or an unknown key returns null
		/// rather than throwing.
		/// </summary>
		public Lordaria_chestsRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		private Lordaria_chests()
		{
			// Every letter repeats the same three values: its 1 row gets 1:00, its 2 row 2:00 and
			// its 3 row 3:30, so A3 and P3 both hold 3:30. The values stay text, and turning them
			// into a duration is left to the reader.
			names.Add("A1"); Rows.Add(new Lordaria_chestsRow("A1", "1:00"));
			names.Add("A2"); Rows.Add(new Lordaria_chestsRow("A2", "2:00"));
			names.Add("A3"); Rows.Add(new Lordaria_chestsRow("A3", "3:30"));
			names.Add("B1"); Rows.Add(new Lordaria_chestsRow("B1", "1:00"));
			names.Add("B2"); Rows.Add(new Lordaria_chestsRow("B2", "2:00"));
			names.Add("B3"); Rows.Add(new Lordaria_chestsRow("B3", "3:30"));
			names.Add("C1"); Rows.Add(new Lordaria_chestsRow("C1", "1:00"));
			names.Add("C2"); Rows.Add(new Lordaria_chestsRow("C2", "2:00"));
			names.Add("C3"); Rows.Add(new Lordaria_chestsRow("C3", "3:30"));
			names.Add("D1"); Rows.Add(new Lordaria_chestsRow("D1", "1:00"));
			names.Add("D2"); Rows.Add(new Lordaria_chestsRow("D2", "2:00"));
			names.Add("D3"); Rows.Add(new Lordaria_chestsRow("D3", "3:30"));
			names.Add("E1"); Rows.Add(new Lordaria_chestsRow("E1", "1:00"));
			names.Add("E2"); Rows.Add(new Lordaria_chestsRow("E2", "2:00"));
			names.Add("E3"); Rows.Add(new Lordaria_chestsRow("E3", "3:30"));
			names.Add("F1"); Rows.Add(new Lordaria_chestsRow("F1", "1:00"));
			names.Add("F2"); Rows.Add(new Lordaria_chestsRow("F2", "2:00"));
			names.Add("F3"); Rows.Add(new Lordaria_chestsRow("F3", "3:30"));
			names.Add("G1"); Rows.Add(new Lordaria_chestsRow("G1", "1:00"));
			names.Add("G2"); Rows.Add(new Lordaria_chestsRow("G2", "2:00"));
			names.Add("G3"); Rows.Add(new Lordaria_chestsRow("G3", "3:30"));
			names.Add("H1"); Rows.Add(new Lordaria_chestsRow("H1", "1:00"));
			names.Add("H2"); Rows.Add(new Lordaria_chestsRow("H2", "2:00"));
			names.Add("H3"); Rows.Add(new Lordaria_chestsRow("H3", "3:30"));
			names.Add("I1"); Rows.Add(new Lordaria_chestsRow("I1", "1:00"));
			names.Add("I2"); Rows.Add(new Lordaria_chestsRow("I2", "2:00"));
			names.Add("I3"); Rows.Add(new Lordaria_chestsRow("I3", "3:30"));
			names.Add("J1"); Rows.Add(new Lordaria_chestsRow("J1", "1:00"));
			names.Add("J2"); Rows.Add(new Lordaria_chestsRow("J2", "2:00"));
			names.Add("J3"); Rows.Add(new Lordaria_chestsRow("J3", "3:30"));
			names.Add("K1"); Rows.Add(new Lordaria_chestsRow("K1", "1:00"));
			names.Add("K2"); Rows.Add(new Lordaria_chestsRow("K2", "2:00"));
			names.Add("K3"); Rows.Add(new Lordaria_chestsRow("K3", "3:30"));
			names.Add("L1"); Rows.Add(new Lordaria_chestsRow("L1", "1:00"));
			names.Add("L2"); Rows.Add(new Lordaria_chestsRow("L2", "2:00"));
			names.Add("L3"); Rows.Add(new Lordaria_chestsRow("L3", "3:30"));
			names.Add("M1"); Rows.Add(new Lordaria_chestsRow("M1", "1:00"));
			names.Add("M2"); Rows.Add(new Lordaria_chestsRow("M2", "2:00"));
			names.Add("M3"); Rows.Add(new Lordaria_chestsRow("M3", "3:30"));
			names.Add("N1"); Rows.Add(new Lordaria_chestsRow("N1", "1:00"));
			names.Add("N2"); Rows.Add(new Lordaria_chestsRow("N2", "2:00"));
			names.Add("N3"); Rows.Add(new Lordaria_chestsRow("N3", "3:30"));
			names.Add("O1"); Rows.Add(new Lordaria_chestsRow("O1", "1:00"));
			names.Add("O2"); Rows.Add(new Lordaria_chestsRow("O2", "2:00"));
			names.Add("O3"); Rows.Add(new Lordaria_chestsRow("O3", "3:30"));
			names.Add("P1"); Rows.Add(new Lordaria_chestsRow("P1", "1:00"));
			names.Add("P2"); Rows.Add(new Lordaria_chestsRow("P2", "2:00"));
			// P3 is the last key; a new letter needs all three of its rows added here.
			names.Add("P3"); Rows.Add(new Lordaria_chestsRow("P3", "3:30"));
		}
	}
}
