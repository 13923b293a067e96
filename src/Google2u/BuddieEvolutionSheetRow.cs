/*
 * One row of the evolution sheet. Its five columns are kept as trimmed strings and can be read by
 * field, by position 0 to 4 through the indexer or GetStringDataByIndex, or by column name through
 * GetStringData. Both lookups give an empty string for anything outside the five columns instead
 * of throwing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class BuddieEvolutionSheetRow : IGoogle2uRow
	{
		public string _cost;
		public string _points;
		public string _costlabel;
		public string _timelabel;
		public string _evolutiontime;

		/// <summary>
		/// Each value is trimmed, so " 150 " is stored as "150"; a null argument throws from Trim.
		/// </summary>
		public BuddieEvolutionSheetRow(string __ID, string __cost, string __points, string __costlabel, string __timelabel, string __evolutiontime)
		{
			_cost = __cost.Trim();
			_points = __points.Trim();
			_costlabel = __costlabel.Trim();
			_timelabel = __timelabel.Trim();
			_evolutiontime = __evolutiontime.Trim();
		}

		/// <summary>
		/// Fixed at 5, the number of positions GetStringDataByIndex answers, 0 to 4.
		/// </summary>
		public int Length
		{
			get
			{
				return 5;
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
				case 0: ret = _cost.ToString(); break;
				case 1: ret = _points.ToString(); break;
				case 2: ret = _costlabel.ToString(); break;
				case 3: ret = _timelabel.ToString(); break;
				case 4: ret = _evolutiontime.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// Names match exactly, case included, so "Cost" gives an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "cost": ret = _cost.ToString(); break;
				case "points": ret = _points.ToString(); break;
				case "costlabel": ret = _costlabel.ToString(); break;
				case "timelabel": ret = _timelabel.ToString(); break;
				case "evolutiontime": ret = _evolutiontime.ToString(); break;
			}
			return ret;
		}

		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{cost : " + _cost.ToString() + "} ";
			ret += "{points : " + _points.ToString() + "} ";
			ret += "{costlabel : " + _costlabel.ToString() + "} ";
			ret += "{timelabel : " + _timelabel.ToString() + "} ";
			ret += "{evolutiontime : " + _evolutiontime.ToString() + "} ";
			return ret;
		}

	} // END BuddieEvolutionSheetRow
}
