/*
 * Holds the store catalogue as one shared table, built once by the private constructor and exposed
 * through Instance. The constructor fills two parallel lists: names gets each row key and Rows
 * gets the matching LordariaStoreRow. Callers find an entry by key through GetRow, or walk Rows by
 * index. Every value stays a string, so prices and amounts must be parsed by whoever reads them.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// The store's items by the prefabID the scenes give them: what pays for them, their price and what they give.
	public sealed class LordariaStore
	{
		/// <summary>
		/// Public and mutable, but names is not updated with it, so a row added here without a key
		/// breaks the index pairing that GetRow relies on.
		/// </summary>
		public List<LordariaStoreRow> Rows = new List<LordariaStoreRow>();
		private List<string> names = new List<string>();

		public static LordariaStore Instance { get { return instance; } }
		static readonly LordariaStore instance = new LordariaStore();

		public string[] rowNames { get { return names.ToArray(); } }

		/// <summary>
		/// Linear search that compares keys exactly, case included. A missing or null key gives
		/// null, and with duplicate keys the first row wins.
		/// </summary>
		public LordariaStoreRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		/// <summary>
		/// Every row sets exactly one of its first four flags to "1". The price column holds "0"
		/// wherever pricetext is "Free" or empty. In the pearl rows the last two values add up to
		/// the amount, e.g. pearl2: 500 + 50 = 550.
		/// </summary>
		private LordariaStore()
		{
			names.Add("gold1"); Rows.Add(new LordariaStoreRow("gold1", "1", "0", "0", "0", "10", "500", "1", "500", "10", "item1", "", ""));
			names.Add("gold2"); Rows.Add(new LordariaStoreRow("gold2", "1", "0", "0", "0", "45", "2500", "2", "2500", "45", "item2", "", ""));
			names.Add("energy1"); Rows.Add(new LordariaStoreRow("energy1", "1", "0", "0", "0", "5", "5", "3", "5", "5", "item3", "", ""));
			names.Add("timeenergy"); Rows.Add(new LordariaStoreRow("timeenergy", "1", "0", "0", "0", "60", "5 days", "4", "0", "60", "item4", "", ""));
			names.Add("loot1"); Rows.Add(new LordariaStoreRow("loot1", "1", "0", "0", "0", "8", "1", "5", "1", "8", "item5", "", ""));
			names.Add("magicwand1"); Rows.Add(new LordariaStoreRow("magicwand1", "0", "1", "0", "0", "300", "1", "6", "1", "300", "item6", "", ""));
			names.Add("normalrune"); Rows.Add(new LordariaStoreRow("normalrune", "0", "1", "0", "0", "150", "1", "7", "1", "150", "item7", "", ""));
			names.Add("rarerune"); Rows.Add(new LordariaStoreRow("rarerune", "1", "0", "0", "0", "20", "1", "8", "1", "20", "item8", "", ""));
			names.Add("buddy1"); Rows.Add(new LordariaStoreRow("buddy1", "1", "0", "0", "0", "100", "1", "9", "1", "100", "item9", "", ""));
			names.Add("video1"); Rows.Add(new LordariaStoreRow("video1", "0", "0", "1", "0", "Free", "5", "10", "5", "0", "item10", "", ""));
			names.Add("pearl1"); Rows.Add(new LordariaStoreRow("pearl1", "0", "0", "0", "1", "", "100", "11", "100", "0", "item11", "100", "0"));
			names.Add("pearl2"); Rows.Add(new LordariaStoreRow("pearl2", "0", "0", "0", "1", "", "550", "12", "550", "0", "item12", "500", "50"));
			names.Add("pearl3"); Rows.Add(new LordariaStoreRow("pearl3", "0", "0", "0", "1", "", "1200", "13", "1200", "0", "item13", "1000", "200"));
			names.Add("promopearl"); Rows.Add(new LordariaStoreRow("promopearl", "0", "0", "0", "1", "", "300", "14", "300", "0", "item14", "200", "100"));
		}
	}
}
