/*
 * Holds one row of the daily reward table as trimmed text, prize and amount, readable by field, by
 * column index or by column name; the constructor takes a row id but does not store it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class DailyRewardSheetRow : IGoogle2uRow
	{
		public string _PRIZE;
		public string _AMOUNT;

		/// <summary>
		/// Trim runs on the prize and the amount, so a null in either throws here; the id is
		/// neither trimmed nor kept.
		/// </summary>
		public DailyRewardSheetRow(string __ID, string __PRIZE, string __AMOUNT)
		{
			_PRIZE = __PRIZE.Trim();
			_AMOUNT = __AMOUNT.Trim();
		}

		public int Length
		{
			get
			{
				return 2;
			}
		}

		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}

		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index)
			{
				case 0: ret = _PRIZE.ToString(); break;
				case 1: ret = _AMOUNT.ToString(); break;
			}
			return ret;
		}

		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "PRIZE": ret = _PRIZE.ToString(); break;
				case "AMOUNT": ret = _AMOUNT.ToString(); break;
			}
			return ret;
		}

		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{PRIZE : " + _PRIZE.ToString() + "} ";
			ret += "{AMOUNT : " + _AMOUNT.ToString() + "} ";
			return ret;
		}

	} // END DailyRewardSheetRow
}
