/*
 * Holds one spreadsheet row of 28 text columns and exposes them through the IGoogle2uRow contract
 * by position, by column name, and as one combined string. Values are trimmed once, in the
 * constructor. The lookup methods read the public fields as they stand, so a field reassigned
 * later is returned untrimmed. Position lookup, name lookup and ToString all follow the same
 * column order, and Length fixes the count at 28. A lookup that misses returns an empty string
 * rather than throwing.
 */
using UnityEngine;
using System;
using Google2u;

namespace Google2u {
	/// <summary>
	/// Marked Serializable so serializers that honor the attribute, such as Unity's, can persist
	/// the public fields below.
	/// </summary>
	[Serializable]
	public class LordariaLevels_mundo2Row : IGoogle2uRow {
		//############################################################
		// variables 
		public string _linha_quant;
		public string _level_health;
		public string _points_nivel;
		public string _level_mission1;
		public string _level_mission2;
		/// <summary>
		/// The col_ fields come in four groups of four: north, west, south and east. They occupy
		/// indices 5 through 20 in that order, so _col_west_2 is index 5 + 4 + 2 = 11.
		/// </summary>
		public string _col_north_0;
		public string _col_north_1;
		public string _col_north_2;
		public string _col_north_3;
		public string _col_west_0;
		public string _col_west_1;
		public string _col_west_2;
		public string _col_west_3;
		public string _col_south_0;
		public string _col_south_1;
		public string _col_south_2;
		public string _col_south_3;
		public string _col_east_0;
		public string _col_east_1;
		public string _col_east_2;
		public string _col_east_3;
		/// <summary>
		/// Indices 21 to 27 hold the remaining columns. The last one, _Legenda_de_Peças, uses
		/// spaces instead of underscores in its name-lookup key and ToString label.
		/// </summary>
		public string _porcentagem_peca1;
		public string _porcentagem_peca2;
		public string _porcentagem_peca3;
		public string _valor_gold;
		public string _valor_pearl;
		public string _Niveis_quant;
		public string _Legenda_de_Peças;

		//############################################################
		// constructor
		public LordariaLevels_mundo2Row(string __ID, string __linha_quant, string __level_health, string __points_nivel, string __level_mission1, string __level_mission2, string __col_north_0, string __col_north_1, string __col_north_2, string __col_north_3, string __col_west_0, string __col_west_1, string __col_west_2, string __col_west_3, string __col_south_0, string __col_south_1, string __col_south_2, string __col_south_3, string __col_east_0, string __col_east_1, string __col_east_2, string __col_east_3, string __porcentagem_peca1, string __porcentagem_peca2, string __porcentagem_peca3, string __valor_gold, string __valor_pearl, string __Niveis_quant, string __Legenda_de_Peças) {
			// Each argument is trimmed once here, so lookups never see leading or trailing
			// whitespace from the sheet. Trim on a null argument throws NullReferenceException, so
			// every column argument must be non-null.
			_linha_quant = __linha_quant.Trim();
			_level_health = __level_health.Trim();
			_points_nivel = __points_nivel.Trim();
			_level_mission1 = __level_mission1.Trim();
			_level_mission2 = __level_mission2.Trim();
			_col_north_0 = __col_north_0.Trim();
			_col_north_1 = __col_north_1.Trim();
			_col_north_2 = __col_north_2.Trim();
			_col_north_3 = __col_north_3.Trim();
			_col_west_0 = __col_west_0.Trim();
			_col_west_1 = __col_west_1.Trim();
			_col_west_2 = __col_west_2.Trim();
			_col_west_3 = __col_west_3.Trim();
			_col_south_0 = __col_south_0.Trim();
			_col_south_1 = __col_south_1.Trim();
			_col_south_2 = __col_south_2.Trim();
			_col_south_3 = __col_south_3.Trim();
			_col_east_0 = __col_east_0.Trim();
			_col_east_1 = __col_east_1.Trim();
			_col_east_2 = __col_east_2.Trim();
			_col_east_3 = __col_east_3.Trim();
			_porcentagem_peca1 = __porcentagem_peca1.Trim();
			_porcentagem_peca2 = __porcentagem_peca2.Trim();
			_porcentagem_peca3 = __porcentagem_peca3.Trim();
			_valor_gold = __valor_gold.Trim();
			_valor_pearl = __valor_pearl.Trim();
			_Niveis_quant = __Niveis_quant.Trim();
			_Legenda_de_Peças = __Legenda_de_Peças.Trim();
		}

		//############################################################
		//Implementing IGoogle2uRow methods
		public int Length {
			get {
				// Fixed at 28 to match the field count, so the valid positions for the indexer are
				// 0 to 27.
				return 28;
			}
		}

		public string this[int i] {
			get {
				// Read-only indexer that forwards to GetStringDataByIndex, so row[i] and the
				// method always agree, including the empty result out of range.
				return GetStringDataByIndex(i);
			}
		}

		public string GetStringDataByIndex (int index) {
			// Starts as empty so any index without a case, such as -1 or 28, falls through the
			// switch and returns an empty string instead of throwing.
			string val = string.Empty;
			switch (index) {
				case 0:
					// Calling ToString on a string yields the same text. It throws
					// NullReferenceException only if the public field has been set to null after
					// construction; the same holds for every case below.
					val = _linha_quant.ToString();
					break;
				case 1:
					val = _level_health.ToString();
					break;
				case 2:
					val = _points_nivel.ToString();
					break;
				case 3:
					val = _level_mission1.ToString();
					break;
				case 4:
					val = _level_mission2.ToString();
					break;
				case 5:
					val = _col_north_0.ToString();
					break;
				case 6:
					val = _col_north_1.ToString();
					break;
				case 7:
					val = _col_north_2.ToString();
					break;
				case 8:
					val = _col_north_3.ToString();
					break;
				case 9:
					val = _col_west_0.ToString();
					break;
				case 10:
					val = _col_west_1.ToString();
					break;
				case 11:
					val = _col_west_2.ToString();
					break;
				case 12:
					val = _col_west_3.ToString();
					break;
				case 13:
					val = _col_south_0.ToString();
					break;
				case 14:
					val = _col_south_1.ToString();
					break;
				case 15:
					val = _col_south_2.ToString();
					break;
				case 16:
					val = _col_south_3.ToString();
					break;
				case 17:
					val = _col_east_0.ToString();
					break;
				case 18:
					val = _col_east_1.ToString();
					break;
				case 19:
					val = _col_east_2.ToString();
					break;
				case 20:
					val = _col_east_3.ToString();
					break;
				case 21:
					val = _porcentagem_peca1.ToString();
					break;
				case 22:
					val = _porcentagem_peca2.ToString();
					break;
				case 23:
					val = _porcentagem_peca3.ToString();
					break;
				case 24:
					val = _valor_gold.ToString();
					break;
				case 25:
					val = _valor_pearl.ToString();
					break;
				case 26:
					val = _Niveis_quant.ToString();
					break;
				case 27:
					val = _Legenda_de_Peças.ToString();
					break;
			}

			// Returns either the matched field's trimmed text or the empty default; callers cannot
			// tell an out-of-range index from a column whose cell was blank.
			return val;
		}

		public string GetStringData(string colID) {
			// Keys are the column names without the leading underscore, matched exactly and
			// case-sensitively. An unknown or null colID matches no case and leaves val empty. For
			// example, "valor_gold" returns _valor_gold, while "Valor_gold" returns an empty
			// string.
			string val = string.Empty;
			switch (colID) {
				case "linha_quant":
					val = _linha_quant.ToString();
					break;
				case "level_health":
					val = _level_health.ToString();
					break;
				case "points_nivel":
					val = _points_nivel.ToString();
					break;
				case "level_mission1":
					val = _level_mission1.ToString();
					break;
				case "level_mission2":
					val = _level_mission2.ToString();
					break;
				case "col_north_0":
					val = _col_north_0.ToString();
					break;
				case "col_north_1":
					val = _col_north_1.ToString();
					break;
				case "col_north_2":
					val = _col_north_2.ToString();
					break;
				case "col_north_3":
					val = _col_north_3.ToString();
					break;
				case "col_west_0":
					val = _col_west_0.ToString();
					break;
				case "col_west_1":
					val = _col_west_1.ToString();
					break;
				case "col_west_2":
					val = _col_west_2.ToString();
					break;
				case "col_west_3":
					val = _col_west_3.ToString();
					break;
				case "col_south_0":
					val = _col_south_0.ToString();
					break;
				case "col_south_1":
					val = _col_south_1.ToString();
					break;
				case "col_south_2":
					val = _col_south_2.ToString();
					break;
				case "col_south_3":
					val = _col_south_3.ToString();
					break;
				case "col_east_0":
					val = _col_east_0.ToString();
					break;
				case "col_east_1":
					val = _col_east_1.ToString();
					break;
				case "col_east_2":
					val = _col_east_2.ToString();
					break;
				case "col_east_3":
					val = _col_east_3.ToString();
					break;
				case "porcentagem_peca1":
					val = _porcentagem_peca1.ToString();
					break;
				case "porcentagem_peca2":
					val = _porcentagem_peca2.ToString();
					break;
				case "porcentagem_peca3":
					val = _porcentagem_peca3.ToString();
					break;
				case "valor_gold":
					val = _valor_gold.ToString();
					break;
				case "valor_pearl":
					val = _valor_pearl.ToString();
					break;
				case "Niveis_quant":
					val = _Niveis_quant.ToString();
					break;
				// This key uses spaces, so "Legenda de Peças" finds the field but
				// "Legenda_de_Peças" returns an empty string.
				case "Legenda de Peças":
					val = _Legenda_de_Peças.ToString();
					break;
			}

			// As with the index lookup, an empty result may mean either a missed key or a blank
			// cell.
			return val;
		}
		
		//############################################################
		//returns all variables
		public override string ToString() {
			// Appends one "{name : value} " pair per column in index order, leaving a trailing
			// space. A row whose first two values are 3 and 10 starts "{linha_quant : 3}
			// {level_health : 10} ".
			string outStr = string.Empty;
			outStr = outStr + "{linha_quant : " + _linha_quant.ToString() + "} ";
			outStr = outStr + "{level_health : " + _level_health.ToString() + "} ";
			outStr = outStr + "{points_nivel : " + _points_nivel.ToString() + "} ";
			outStr = outStr + "{level_mission1 : " + _level_mission1.ToString() + "} ";
			outStr = outStr + "{level_mission2 : " + _level_mission2.ToString() + "} ";
			outStr = outStr + "{col_north_0 : " + _col_north_0.ToString() + "} ";
			outStr = outStr + "{col_north_1 : " + _col_north_1.ToString() + "} ";
			outStr = outStr + "{col_north_2 : " + _col_north_2.ToString() + "} ";
			outStr = outStr + "{col_north_3 : " + _col_north_3.ToString() + "} ";
			outStr = outStr + "{col_west_0 : " + _col_west_0.ToString() + "} ";
			outStr = outStr + "{col_west_1 : " + _col_west_1.ToString() + "} ";
			outStr = outStr + "{col_west_2 : " + _col_west_2.ToString() + "} ";
			outStr = outStr + "{col_west_3 : " + _col_west_3.ToString() + "} ";
			outStr = outStr + "{col_south_0 : " + _col_south_0.ToString() + "} ";
			outStr = outStr + "{col_south_1 : " + _col_south_1.ToString() + "} ";
			outStr = outStr + "{col_south_2 : " + _col_south_2.ToString() + "} ";
			outStr = outStr + "{col_south_3 : " + _col_south_3.ToString() + "} ";
			outStr = outStr + "{col_east_0 : " + _col_east_0.ToString() + "} ";
			outStr = outStr + "{col_east_1 : " + _col_east_1.ToString() + "} ";
			outStr = outStr + "{col_east_2 : " + _col_east_2.ToString() + "} ";
			outStr = outStr + "{col_east_3 : " + _col_east_3.ToString() + "} ";
			outStr = outStr + "{porcentagem_peca1 : " + _porcentagem_peca1.ToString() + "} ";
			outStr = outStr + "{porcentagem_peca2 : " + _porcentagem_peca2.ToString() + "} ";
			outStr = outStr + "{porcentagem_peca3 : " + _porcentagem_peca3.ToString() + "} ";
			outStr = outStr + "{valor_gold : " + _valor_gold.ToString() + "} ";
			outStr = outStr + "{valor_pearl : " + _valor_pearl.ToString() + "} ";
			outStr = outStr + "{Niveis_quant : " + _Niveis_quant.ToString() + "} ";
			// The label uses the spaced form, matching the GetStringData key rather than the field
			// name.
			outStr = outStr + "{Legenda de Peças : " + _Legenda_de_Peças.ToString() + "} ";
			return outStr;
		}
	}
}
