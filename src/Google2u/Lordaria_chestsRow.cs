/*
 * Wraps one trimmed cooldown string and exposes it as column 0 or as column "cooldown"; any other
 * index or name gives an empty string.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class Lordaria_chestsRow : IGoogle2uRow
	{
		public string _cooldown;

		/// <summary>
		/// The ID is dropped, and a null cooldown throws on Trim.
		/// </summary>
		public Lordaria_chestsRow(string __ID, string __cooldown)
		{
			_cooldown = __cooldown.Trim();
		}

		public int Length
		{
			get
			{
				return 1;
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
				case 0: ret = _cooldown.ToString(); break;
			}
			return ret;
		}

		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "cooldown": ret = _cooldown.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// Returns e.g. "{cooldown : 3:30} " for an A3 row.
		/// </summary>
		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{cooldown : " + _cooldown.ToString() + "} ";
			return ret;
		}

	} // END Lordaria_chestsRow
}
