/*
 * Carries one barrel row's two values as trimmed text that callers must parse; each value can also
 * be read by index 0 or 1, or by the names "basetime" and "collect".
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class DioramaRow : IGoogle2uRow
	{
		public string _basetime;
		public string _collect;

		/// <summary>
		/// The id is not stored, and a null in either value throws on Trim.
		/// </summary>
		public DioramaRow(string __ID, string __basetime, string __collect)
		{
			_basetime = __basetime.Trim();
			_collect = __collect.Trim();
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
				case 0: ret = _basetime.ToString(); break;
				case 1: ret = _collect.ToString(); break;
			}
			return ret;
		}

		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "basetime": ret = _basetime.ToString(); break;
				case "collect": ret = _collect.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// Produces text such as "{basetime : 60} {collect : 5} " for the energy row, ending with a
		/// space.
		/// </summary>
		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{basetime : " + _basetime.ToString() + "} ";
			ret += "{collect : " + _collect.ToString() + "} ";
			return ret;
		}

	} // END DioramaRow
}
