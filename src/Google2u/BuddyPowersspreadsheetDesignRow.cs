/*
 * One buddy's power row: ten per-level values and two form values, all kept as trimmed strings.
 * They can be read by field, by position 0 to 11 through the indexer or GetStringDataByIndex, or
 * by column name through GetStringData. Both lookups give an empty string outside those twelve
 * columns, and ToString lists every column as "{NAME : value} " pairs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class BuddyPowersspreadsheetDesignRow : IGoogle2uRow
	{
		public string _LEVEL_1;
		public string _LEVEL_2;
		public string _LEVEL_3;
		public string _LEVEL_4;
		public string _LEVEL_5;
		public string _LEVEL_6;
		public string _LEVEL_7;
		public string _LEVEL_8;
		public string _LEVEL_9;
		public string _LEVEL_10;
		public string _EVO_1;
		public string _EVO_2;

		/// <summary>
		/// Values are stored trimmed, so lookups return them without surrounding spaces; a null
		/// argument throws from Trim.
		/// </summary>
		public BuddyPowersspreadsheetDesignRow(string __ID, string __LEVEL_1, string __LEVEL_2, string __LEVEL_3, string __LEVEL_4, string __LEVEL_5, string __LEVEL_6, string __LEVEL_7, string __LEVEL_8, string __LEVEL_9, string __LEVEL_10, string __EVO_1, string __EVO_2)
		{
			_LEVEL_1 = __LEVEL_1.Trim();
			_LEVEL_2 = __LEVEL_2.Trim();
			_LEVEL_3 = __LEVEL_3.Trim();
			_LEVEL_4 = __LEVEL_4.Trim();
			_LEVEL_5 = __LEVEL_5.Trim();
			_LEVEL_6 = __LEVEL_6.Trim();
			_LEVEL_7 = __LEVEL_7.Trim();
			_LEVEL_8 = __LEVEL_8.Trim();
			_LEVEL_9 = __LEVEL_9.Trim();
			_LEVEL_10 = __LEVEL_10.Trim();
			_EVO_1 = __EVO_1.Trim();
			_EVO_2 = __EVO_2.Trim();
		}

		public int Length
		{
			get
			{
				// 12 is the ten levels plus EVO_1 and EVO_2, the positions GetStringDataByIndex
				// answers.
				return 12;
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
		/// Positions are zero-based, one below the level number: index 0 is LEVEL_1, index 9 is
		/// LEVEL_10, and 10 and 11 are EVO_1 and EVO_2. So level n is read at n − 1, and index 12
		/// or −1 gives an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index)
			{
				case 0: ret = _LEVEL_1.ToString(); break;
				case 1: ret = _LEVEL_2.ToString(); break;
				case 2: ret = _LEVEL_3.ToString(); break;
				case 3: ret = _LEVEL_4.ToString(); break;
				case 4: ret = _LEVEL_5.ToString(); break;
				case 5: ret = _LEVEL_6.ToString(); break;
				case 6: ret = _LEVEL_7.ToString(); break;
				case 7: ret = _LEVEL_8.ToString(); break;
				case 8: ret = _LEVEL_9.ToString(); break;
				case 9: ret = _LEVEL_10.ToString(); break;
				case 10: ret = _EVO_1.ToString(); break;
				case 11: ret = _EVO_2.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// Column names have no leading underscore and match case exactly: "LEVEL_3" works, but
		/// "_LEVEL_3" or "level_3" gives an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "LEVEL_1": ret = _LEVEL_1.ToString(); break;
				case "LEVEL_2": ret = _LEVEL_2.ToString(); break;
				case "LEVEL_3": ret = _LEVEL_3.ToString(); break;
				case "LEVEL_4": ret = _LEVEL_4.ToString(); break;
				case "LEVEL_5": ret = _LEVEL_5.ToString(); break;
				case "LEVEL_6": ret = _LEVEL_6.ToString(); break;
				case "LEVEL_7": ret = _LEVEL_7.ToString(); break;
				case "LEVEL_8": ret = _LEVEL_8.ToString(); break;
				case "LEVEL_9": ret = _LEVEL_9.ToString(); break;
				case "LEVEL_10": ret = _LEVEL_10.ToString(); break;
				case "EVO_1": ret = _EVO_1.ToString(); break;
				case "EVO_2": ret = _EVO_2.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// For char_1_1 this starts "{LEVEL_1 : 1} {LEVEL_2 : 1} " and keeps a trailing space after
		/// the EVO_2 pair.
		/// </summary>
		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{LEVEL_1 : " + _LEVEL_1.ToString() + "} ";
			ret += "{LEVEL_2 : " + _LEVEL_2.ToString() + "} ";
			ret += "{LEVEL_3 : " + _LEVEL_3.ToString() + "} ";
			ret += "{LEVEL_4 : " + _LEVEL_4.ToString() + "} ";
			ret += "{LEVEL_5 : " + _LEVEL_5.ToString() + "} ";
			ret += "{LEVEL_6 : " + _LEVEL_6.ToString() + "} ";
			ret += "{LEVEL_7 : " + _LEVEL_7.ToString() + "} ";
			ret += "{LEVEL_8 : " + _LEVEL_8.ToString() + "} ";
			ret += "{LEVEL_9 : " + _LEVEL_9.ToString() + "} ";
			ret += "{LEVEL_10 : " + _LEVEL_10.ToString() + "} ";
			ret += "{EVO_1 : " + _EVO_1.ToString() + "} ";
			ret += "{EVO_2 : " + _EVO_2.ToString() + "} ";
			return ret;
		}

	} // END BuddyPowersspreadsheetDesignRow
}
