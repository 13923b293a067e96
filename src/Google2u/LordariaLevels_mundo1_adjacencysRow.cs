/*
 * Holds one row of tabular data as thirty trimmed string fields and lets callers read them by
 * position, by column name, or as one combined text. The constructor is the only place values are
 * trimmed. The positional lookup, the named lookup and ToString all read the same fields in the
 * same fixed column order, and Length reports how many positions the positional lookup answers. No
 * value is parsed or converted, so numbers and percentages stay text for callers to interpret.
 * Lookups that match no column return an empty string instead of throwing.
 */
namespace Google2u
{
	/// <summary>
	/// Marks the type as serializable for serializers that honor the attribute, which can then
	/// persist its public fields.
	/// </summary>
	[System.Serializable]
	public class LordariaLevels_mundo1_adjacencysRow : IGoogle2uRow
	{
		/// <summary>
		/// The fields are public and can be changed after construction, so the constructor's
		/// trimming holds only until a caller assigns them. Each lookup below calls ToString on a
		/// field, which throws if that field has been set to null.
		/// </summary>
		public string _linha_quant;
		public string _level_health;
		public string _points_nivel;
		public string _level_mission1;
		public string _level_mission2;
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
		public string _porcentagem_peca1;
		public string _porcentagem_peca2;
		public string _porcentagem_peca3;
		public string _valor_gold;
		public string _valor_pearl;
		public string _Niveis_quant;
		public string _prize;
		public string _cooldown;
		/// <summary>
		/// This field's column is named with spaces ("Legenda de Peças") in GetStringData and
		/// ToString, not with the underscores used here.
		/// </summary>
		public string _Legenda_de_Peças;
	
		/// <summary>
		/// Every argument is trimmed of leading and trailing whitespace before it is stored, so "
		/// 12 " is kept as "12". Because Trim is called on each argument, passing null for any of
		/// them throws a NullReferenceException. The stored arguments follow the same column order
		/// that GetStringDataByIndex uses.
		/// </summary>
		public LordariaLevels_mundo1_adjacencysRow(string __ID, string __linha_quant, string __level_health, string __points_nivel, string __level_mission1, string __level_mission2, string __col_north_0, string __col_north_1, string __col_north_2, string __col_north_3, string __col_west_0, string __col_west_1, string __col_west_2, string __col_west_3, string __col_south_0, string __col_south_1, string __col_south_2, string __col_south_3, string __col_east_0, string __col_east_1, string __col_east_2, string __col_east_3, string __porcentagem_peca1, string __porcentagem_peca2, string __porcentagem_peca3, string __valor_gold, string __valor_pearl, string __Niveis_quant, string __prize, string __cooldown, string __Legenda_de_Peças)
		{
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
			_prize = __prize.Trim();
			_cooldown = __cooldown.Trim();
			_Legenda_de_Peças = __Legenda_de_Peças.Trim();
		}

		/// <summary>
		/// Fixed at 30, one for each field, so valid positions for the indexer run from 0 to 29. It
		/// must change together with the index switch if columns are added or removed.
		/// </summary>
		public int Length
		{
			get { return 30; }
		}

		/// <summary>
		/// Delegates to GetStringDataByIndex, so row[21] returns _porcentagem_peca1, and an
		/// out-of-range position such as row[30] or row[-1] yields an empty string rather than an
		/// exception.
		/// </summary>
		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		public string GetStringDataByIndex(int index)
		{
			string value = string.Empty;

			// Positions follow declaration order. 0 to 4 are the level fields, 5 to 20 are the col
			// fields, four per direction in north, west, south, east order (so 9 is _col_west_0),
			// and 21 to 29 are the rest. Any index without a case leaves value empty.
			switch(index)
			{
				case 0 : value = _linha_quant.ToString(); break;
				case 1 : value = _level_health.ToString(); break;
				case 2 : value = _points_nivel.ToString(); break;
				case 3 : value = _level_mission1.ToString(); break;
				case 4 : value = _level_mission2.ToString(); break;
				case 5 : value = _col_north_0.ToString(); break;
				case 6 : value = _col_north_1.ToString(); break;
				case 7 : value = _col_north_2.ToString(); break;
				case 8 : value = _col_north_3.ToString(); break;
				case 9 : value = _col_west_0.ToString(); break;
				case 10 : value = _col_west_1.ToString(); break;
				case 11 : value = _col_west_2.ToString(); break;
				case 12 : value = _col_west_3.ToString(); break;
				case 13 : value = _col_south_0.ToString(); break;
				case 14 : value = _col_south_1.ToString(); break;
				case 15 : value = _col_south_2.ToString(); break;
				case 16 : value = _col_south_3.ToString(); break;
				case 17 : value = _col_east_0.ToString(); break;
				case 18 : value = _col_east_1.ToString(); break;
				case 19 : value = _col_east_2.ToString(); break;
				case 20 : value = _col_east_3.ToString(); break;
				case 21 : value = _porcentagem_peca1.ToString(); break;
				case 22 : value = _porcentagem_peca2.ToString(); break;
				case 23 : value = _porcentagem_peca3.ToString(); break;
				case 24 : value = _valor_gold.ToString(); break;
				case 25 : value = _valor_pearl.ToString(); break;
				case 26 : value = _Niveis_quant.ToString(); break;
				case 27 : value = _prize.ToString(); break;
				case 28 : value = _cooldown.ToString(); break;
				case 29 : value = _Legenda_de_Peças.ToString(); break;
			}

			return value;
		}
		
		public string GetStringData(string colID)
		{
			// Starts empty so that a name matching no case returns an empty string.
			string value = string.Empty;

			// C# string switches compare exactly and case-sensitively against the column name
			// without its leading underscore. So "prize" matches, but "Prize" or "_prize" fall
			// through and return an empty string.
			switch(colID)
			{
				case "linha_quant" : value = _linha_quant.ToString(); break;
				case "level_health" : value = _level_health.ToString(); break;
				case "points_nivel" : value = _points_nivel.ToString(); break;
				case "level_mission1" : value = _level_mission1.ToString(); break;
				case "level_mission2" : value = _level_mission2.ToString(); break;
				case "col_north_0" : value = _col_north_0.ToString(); break;
				case "col_north_1" : value = _col_north_1.ToString(); break;
				case "col_north_2" : value = _col_north_2.ToString(); break;
				case "col_north_3" : value = _col_north_3.ToString(); break;
				case "col_west_0" : value = _col_west_0.ToString(); break;
				case "col_west_1" : value = _col_west_1.ToString(); break;
				case "col_west_2" : value = _col_west_2.ToString(); break;
				case "col_west_3" : value = _col_west_3.ToString(); break;
				case "col_south_0" : value = _col_south_0.ToString(); break;
				case "col_south_1" : value = _col_south_1.ToString(); break;
				case "col_south_2" : value = _col_south_2.ToString(); break;
				case "col_south_3" : value = _col_south_3.ToString(); break;
				case "col_east_0" : value = _col_east_0.ToString(); break;
				case "col_east_1" : value = _col_east_1.ToString(); break;
				case "col_east_2" : value = _col_east_2.ToString(); break;
				case "col_east_3" : value = _col_east_3.ToString(); break;
				case "porcentagem_peca1" : value = _porcentagem_peca1.ToString(); break;
				case "porcentagem_peca2" : value = _porcentagem_peca2.ToString(); break;
				case "porcentagem_peca3" : value = _porcentagem_peca3.ToString(); break;
				case "valor_gold" : value = _valor_gold.ToString(); break;
				case "valor_pearl" : value = _valor_pearl.ToString(); break;
				case "Niveis_quant" : value = _Niveis_quant.ToString(); break;
				case "prize" : value = _prize.ToString(); break;
				case "cooldown" : value = _cooldown.ToString(); break;
				// The last column is looked up by its spaced name, so "Legenda_de_Peças" with
				// underscores matches nothing and returns an empty string.
				case "Legenda de Peças" : value = _Legenda_de_Peças.ToString(); break;
			}

			return value;
		}

		/// <summary>
		/// Concatenates every column as "{name : value} " in index order, each pair followed by a
		/// space. A row whose first field is "3" starts with "{linha_quant : 3} ", and the whole
		/// result ends with a trailing space. Each step builds a new string, so the output is
		/// rebuilt from scratch on every call.
		/// </summary>
		public override string ToString()
		{
			string output = string.Empty;
			output += "{linha_quant : " + _linha_quant.ToString() + "} ";
			output += "{level_health : " + _level_health.ToString() + "} ";
			output += "{points_nivel : " + _points_nivel.ToString() + "} ";
			output += "{level_mission1 : " + _level_mission1.ToString() + "} ";
			output += "{level_mission2 : " + _level_mission2.ToString() + "} ";
			output += "{col_north_0 : " + _col_north_0.ToString() + "} ";
			output += "{col_north_1 : " + _col_north_1.ToString() + "} ";
			output += "{col_north_2 : " + _col_north_2.ToString() + "} ";
			output += "{col_north_3 : " + _col_north_3.ToString() + "} ";
			output += "{col_west_0 : " + _col_west_0.ToString() + "} ";
			output += "{col_west_1 : " + _col_west_1.ToString() + "} ";
			output += "{col_west_2 : " + _col_west_2.ToString() + "} ";
			output += "{col_west_3 : " + _col_west_3.ToString() + "} ";
			output += "{col_south_0 : " + _col_south_0.ToString() + "} ";
			output += "{col_south_1 : " + _col_south_1.ToString() + "} ";
			output += "{col_south_2 : " + _col_south_2.ToString() + "} ";
			output += "{col_south_3 : " + _col_south_3.ToString() + "} ";
			output += "{col_east_0 : " + _col_east_0.ToString() + "} ";
			output += "{col_east_1 : " + _col_east_1.ToString() + "} ";
			output += "{col_east_2 : " + _col_east_2.ToString() + "} ";
			output += "{col_east_3 : " + _col_east_3.ToString() + "} ";
			output += "{porcentagem_peca1 : " + _porcentagem_peca1.ToString() + "} ";
			output += "{porcentagem_peca2 : " + _porcentagem_peca2.ToString() + "} ";
			output += "{porcentagem_peca3 : " + _porcentagem_peca3.ToString() + "} ";
			output += "{valor_gold : " + _valor_gold.ToString() + "} ";
			output += "{valor_pearl : " + _valor_pearl.ToString() + "} ";
			output += "{Niveis_quant : " + _Niveis_quant.ToString() + "} ";
			output += "{prize : " + _prize.ToString() + "} ";
			output += "{cooldown : " + _cooldown.ToString() + "} ";
			// Uses the spaced column name, the same one GetStringData expects, rather than the
			// field's underscore form.
			output += "{Legenda de Peças : " + _Legenda_de_Peças.ToString() + "} ";
			return output;
		}

	}
}
