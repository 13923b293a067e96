/*
 * One row of the freeing order: a buddy id and its wand, normal rune and rare rune counts. They
 * are kept as trimmed strings and read by field, by position 0 to 3, or by column name; both
 * lookups give an empty string outside those four columns.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class BuddySortedSpreadsheetRow : IGoogle2uRow
	{
		public string _BUDDYID;
		public string _MAGICWAND;
		public string _NORMALRUNE;
		public string _RARERUNE;

		public BuddySortedSpreadsheetRow(string __ID, string __BUDDYID, string __MAGICWAND, string __NORMALRUNE, string __RARERUNE)
		{
			_BUDDYID = __BUDDYID.Trim();
			_MAGICWAND = __MAGICWAND.Trim();
			_NORMALRUNE = __NORMALRUNE.Trim();
			_RARERUNE = __RARERUNE.Trim();
		}

		public int Length
		{
			get
			{
				return 4;
			}
		}

		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Position 0 is the buddy id, not a count. The counts sit at 1 to 3 as text, so buddy_22
		/// gives "1", "5" and "2" there, and arithmetic on them needs int.Parse.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index)
			{
				case 0: ret = _BUDDYID.ToString(); break;
				case 1: ret = _MAGICWAND.ToString(); break;
				case 2: ret = _NORMALRUNE.ToString(); break;
				case 3: ret = _RARERUNE.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// Names carry no underscore and match case exactly: "BUDDYID" works, but "BuddyId" gives
		/// an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "BUDDYID": ret = _BUDDYID.ToString(); break;
				case "MAGICWAND": ret = _MAGICWAND.ToString(); break;
				case "NORMALRUNE": ret = _NORMALRUNE.ToString(); break;
				case "RARERUNE": ret = _RARERUNE.ToString(); break;
			}
			return ret;
		}

		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{BUDDYID : " + _BUDDYID.ToString() + "} ";
			ret += "{MAGICWAND : " + _MAGICWAND.ToString() + "} ";
			ret += "{NORMALRUNE : " + _NORMALRUNE.ToString() + "} ";
			ret += "{RARERUNE : " + _RARERUNE.ToString() + "} ";
			return ret;
		}

	} // END BuddySortedSpreadsheetRow
}
