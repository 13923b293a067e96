/*
 * Stores one dialogue page's speaker id, face number and speaker name as trimmed strings, and
 * exposes them by field, by index 0 to 2 or by column name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class DialoguesFuRow : IGoogle2uRow
	{
		public string _CharID;
		public string _CharEmotions;
		public string _CharName;

		/// <summary>
		/// The key is accepted but not kept; a null in any of the other three arguments throws on
		/// Trim.
		/// </summary>
		public DialoguesFuRow(string __ID, string __CharID, string __CharEmotions, string __CharName)
		{
			_CharID = __CharID.Trim();
			_CharEmotions = __CharEmotions.Trim();
			_CharName = __CharName.Trim();
		}

		public int Length
		{
			get
			{
				return 3;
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
		/// An index outside 0 to 2 falls through the switch and yields an empty string rather than
		/// an error; GetStringData does the same for an unknown column name.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index)
			{
				case 0: ret = _CharID.ToString(); break;
				case 1: ret = _CharEmotions.ToString(); break;
				case 2: ret = _CharName.ToString(); break;
			}
			return ret;
		}

		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "CharID": ret = _CharID.ToString(); break;
				case "CharEmotions": ret = _CharEmotions.ToString(); break;
				case "CharName": ret = _CharName.ToString(); break;
			}
			return ret;
		}

		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{CharID : " + _CharID.ToString() + "} ";
			ret += "{CharEmotions : " + _CharEmotions.ToString() + "} ";
			ret += "{CharName : " + _CharName.ToString() + "} ";
			return ret;
		}

	} // END DialoguesFuRow
}
