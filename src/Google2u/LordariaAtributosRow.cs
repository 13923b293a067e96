/*
 * Holds one buddy row as fifteen trimmed strings, from the name through the two evolution levels,
 * and exposes them by field, by column index or by column name; numbers and colours stay as text
 * for the caller to parse.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class LordariaAtributosRow : IGoogle2uRow
	{
		public string _Name;
		public string _ImageUrl1;
		public string _ImageUrl2;
		public string _ImageUrl3;
		public string _MaskUrl1;
		public string _MaskUrl2;
		public string _MaskUrl3;
		public string _MaterialUrl;
		/// <summary>
		/// These three are declared and indexed as MaskRange, Clamp, GrayIntensity, the same order
		/// the constructor takes them in; the table rows pass 0.5, 0.8 and 0.6 to them.
		/// </summary>
		public string _MaskRange;
		public string _Clamp;
		public string _GrayIntensity;
		public string _ColorBuddy;
		public string _Color2Buddy;
		public string _Evolution_1;
		public string _Evolution_2;

		/// <summary>
		/// The key is not kept, which is why Length is 15 and not 16; every other argument is
		/// trimmed, so a null one throws, and stray spaces are gone before Buddies cuts a colour
		/// string into two-digit pairs.
		/// </summary>
		public LordariaAtributosRow(string __ID, string __Name, string __ImageUrl1, string __ImageUrl2, string __ImageUrl3, string __MaskUrl1, string __MaskUrl2, string __MaskUrl3, string __MaterialUrl, string __MaskRange, string __Clamp, string __GrayIntensity, string __ColorBuddy, string __Color2Buddy, string __Evolution_1, string __Evolution_2)
		{
			_Name = __Name.Trim();
			_ImageUrl1 = __ImageUrl1.Trim();
			_ImageUrl2 = __ImageUrl2.Trim();
			_ImageUrl3 = __ImageUrl3.Trim();
			_MaskUrl1 = __MaskUrl1.Trim();
			_MaskUrl2 = __MaskUrl2.Trim();
			_MaskUrl3 = __MaskUrl3.Trim();
			_MaterialUrl = __MaterialUrl.Trim();
			_MaskRange = __MaskRange.Trim();
			_Clamp = __Clamp.Trim();
			_GrayIntensity = __GrayIntensity.Trim();
			_ColorBuddy = __ColorBuddy.Trim();
			_Color2Buddy = __Color2Buddy.Trim();
			_Evolution_1 = __Evolution_1.Trim();
			_Evolution_2 = __Evolution_2.Trim();
		}

		/// <summary>
		/// Counts the columns reachable through the indexer, which are indices 0 to 14.
		/// </summary>
		public int Length
		{
			get
			{
				return 15;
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
		/// Index 0 is Name and index 14 is Evolution_2, following declaration order; index 13
		/// returns the first evolution level, which is "4" in every shown table row, and any index
		/// outside 0 to 14 returns an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string ret = string.Empty;
			switch (index)
			{
				case 0: ret = _Name.ToString(); break;
				case 1: ret = _ImageUrl1.ToString(); break;
				case 2: ret = _ImageUrl2.ToString(); break;
				case 3: ret = _ImageUrl3.ToString(); break;
				case 4: ret = _MaskUrl1.ToString(); break;
				case 5: ret = _MaskUrl2.ToString(); break;
				case 6: ret = _MaskUrl3.ToString(); break;
				case 7: ret = _MaterialUrl.ToString(); break;
				case 8: ret = _MaskRange.ToString(); break;
				case 9: ret = _Clamp.ToString(); break;
				case 10: ret = _GrayIntensity.ToString(); break;
				case 11: ret = _ColorBuddy.ToString(); break;
				case 12: ret = _Color2Buddy.ToString(); break;
				case 13: ret = _Evolution_1.ToString(); break;
				case 14: ret = _Evolution_2.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// Column names match the field names without the leading underscore and are compared
		/// case-sensitively; "name" or an unknown column returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "Name": ret = _Name.ToString(); break;
				case "ImageUrl1": ret = _ImageUrl1.ToString(); break;
				case "ImageUrl2": ret = _ImageUrl2.ToString(); break;
				case "ImageUrl3": ret = _ImageUrl3.ToString(); break;
				case "MaskUrl1": ret = _MaskUrl1.ToString(); break;
				case "MaskUrl2": ret = _MaskUrl2.ToString(); break;
				case "MaskUrl3": ret = _MaskUrl3.ToString(); break;
				case "MaterialUrl": ret = _MaterialUrl.ToString(); break;
				case "MaskRange": ret = _MaskRange.ToString(); break;
				case "Clamp": ret = _Clamp.ToString(); break;
				case "GrayIntensity": ret = _GrayIntensity.ToString(); break;
				case "ColorBuddy": ret = _ColorBuddy.ToString(); break;
				case "Color2Buddy": ret = _Color2Buddy.ToString(); break;
				case "Evolution_1": ret = _Evolution_1.ToString(); break;
				case "Evolution_2": ret = _Evolution_2.ToString(); break;
			}
			return ret;
		}

		/// <summary>
		/// Builds the text by repeated concatenation into entries like "{Name : Buddleg} ", one per
		/// column in index order, ending with a space.
		/// </summary>
		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{Name : " + _Name.ToString() + "} ";
			ret += "{ImageUrl1 : " + _ImageUrl1.ToString() + "} ";
			ret += "{ImageUrl2 : " + _ImageUrl2.ToString() + "} ";
			ret += "{ImageUrl3 : " + _ImageUrl3.ToString() + "} ";
			ret += "{MaskUrl1 : " + _MaskUrl1.ToString() + "} ";
			ret += "{MaskUrl2 : " + _MaskUrl2.ToString() + "} ";
			ret += "{MaskUrl3 : " + _MaskUrl3.ToString() + "} ";
			ret += "{MaterialUrl : " + _MaterialUrl.ToString() + "} ";
			ret += "{MaskRange : " + _MaskRange.ToString() + "} ";
			ret += "{Clamp : " + _Clamp.ToString() + "} ";
			ret += "{GrayIntensity : " + _GrayIntensity.ToString() + "} ";
			ret += "{ColorBuddy : " + _ColorBuddy.ToString() + "} ";
			ret += "{Color2Buddy : " + _Color2Buddy.ToString() + "} ";
			ret += "{Evolution_1 : " + _Evolution_1.ToString() + "} ";
			ret += "{Evolution_2 : " + _Evolution_2.ToString() + "} ";
			return ret;
		}

	} // END LordariaAtributosRow
}
