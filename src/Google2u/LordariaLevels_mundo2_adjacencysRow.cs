using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class LordariaLevels_mundo2_adjacencysRow : IGoogle2uRow
	{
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
		public string _Legenda_de_Peças;

		public LordariaLevels_mundo2_adjacencysRow(string __ID, string __linha_quant, string __level_health, string __points_nivel, string __level_mission1, string __level_mission2, string __col_north_0, string __col_north_1, string __col_north_2, string __col_north_3, string __col_west_0, string __col_west_1, string __col_west_2, string __col_west_3, string __col_south_0, string __col_south_1, string __col_south_2, string __col_south_3, string __col_east_0, string __col_east_1, string __col_east_2, string __col_east_3, string __porcentagem_peca1, string __porcentagem_peca2, string __porcentagem_peca3, string __valor_gold, string __valor_pearl, string __Niveis_quant, string __prize, string __cooldown, string __Legenda_de_Peças)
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

		public int Length
		{
			get
			{
				return 30;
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
				case 0: ret = _linha_quant.ToString(); break;
				case 1: ret = _level_health.ToString(); break;
				case 2: ret = _points_nivel.ToString(); break;
				case 3: ret = _level_mission1.ToString(); break;
				case 4: ret = _level_mission2.ToString(); break;
				case 5: ret = _col_north_0.ToString(); break;
				case 6: ret = _col_north_1.ToString(); break;
				case 7: ret = _col_north_2.ToString(); break;
				case 8: ret = _col_north_3.ToString(); break;
				case 9: ret = _col_west_0.ToString(); break;
				case 10: ret = _col_west_1.ToString(); break;
				case 11: ret = _col_west_2.ToString(); break;
				case 12: ret = _col_west_3.ToString(); break;
				case 13: ret = _col_south_0.ToString(); break;
				case 14: ret = _col_south_1.ToString(); break;
				case 15: ret = _col_south_2.ToString(); break;
				case 16: ret = _col_south_3.ToString(); break;
				case 17: ret = _col_east_0.ToString(); break;
				case 18: ret = _col_east_1.ToString(); break;
				case 19: ret = _col_east_2.ToString(); break;
				case 20: ret = _col_east_3.ToString(); break;
				case 21: ret = _porcentagem_peca1.ToString(); break;
				case 22: ret = _porcentagem_peca2.ToString(); break;
				case 23: ret = _porcentagem_peca3.ToString(); break;
				case 24: ret = _valor_gold.ToString(); break;
				case 25: ret = _valor_pearl.ToString(); break;
				case 26: ret = _Niveis_quant.ToString(); break;
				case 27: ret = _prize.ToString(); break;
				case 28: ret = _cooldown.ToString(); break;
				case 29: ret = _Legenda_de_Peças.ToString(); break;
			}
			return ret;
		}

		public string GetStringData(string colID)
		{
			string ret = string.Empty;
			switch (colID)
			{
				case "linha_quant": ret = _linha_quant.ToString(); break;
				case "level_health": ret = _level_health.ToString(); break;
				case "points_nivel": ret = _points_nivel.ToString(); break;
				case "level_mission1": ret = _level_mission1.ToString(); break;
				case "level_mission2": ret = _level_mission2.ToString(); break;
				case "col_north_0": ret = _col_north_0.ToString(); break;
				case "col_north_1": ret = _col_north_1.ToString(); break;
				case "col_north_2": ret = _col_north_2.ToString(); break;
				case "col_north_3": ret = _col_north_3.ToString(); break;
				case "col_west_0": ret = _col_west_0.ToString(); break;
				case "col_west_1": ret = _col_west_1.ToString(); break;
				case "col_west_2": ret = _col_west_2.ToString(); break;
				case "col_west_3": ret = _col_west_3.ToString(); break;
				case "col_south_0": ret = _col_south_0.ToString(); break;
				case "col_south_1": ret = _col_south_1.ToString(); break;
				case "col_south_2": ret = _col_south_2.ToString(); break;
				case "col_south_3": ret = _col_south_3.ToString(); break;
				case "col_east_0": ret = _col_east_0.ToString(); break;
				case "col_east_1": ret = _col_east_1.ToString(); break;
				case "col_east_2": ret = _col_east_2.ToString(); break;
				case "col_east_3": ret = _col_east_3.ToString(); break;
				case "porcentagem_peca1": ret = _porcentagem_peca1.ToString(); break;
				case "porcentagem_peca2": ret = _porcentagem_peca2.ToString(); break;
				case "porcentagem_peca3": ret = _porcentagem_peca3.ToString(); break;
				case "valor_gold": ret = _valor_gold.ToString(); break;
				case "valor_pearl": ret = _valor_pearl.ToString(); break;
				case "Niveis_quant": ret = _Niveis_quant.ToString(); break;
				case "prize": ret = _prize.ToString(); break;
				case "cooldown": ret = _cooldown.ToString(); break;
				case "Legenda_de_Peças": ret = _Legenda_de_Peças.ToString(); break;
			}
			return ret;
		}

		public override string ToString()
		{
			string ret = string.Empty;
			ret += "{linha_quant : " + _linha_quant.ToString() + "} ";
			ret += "{level_health : " + _level_health.ToString() + "} ";
			ret += "{points_nivel : " + _points_nivel.ToString() + "} ";
			ret += "{level_mission1 : " + _level_mission1.ToString() + "} ";
			ret += "{level_mission2 : " + _level_mission2.ToString() + "} ";
			ret += "{col_north_0 : " + _col_north_0.ToString() + "} ";
			ret += "{col_north_1 : " + _col_north_1.ToString() + "} ";
			ret += "{col_north_2 : " + _col_north_2.ToString() + "} ";
			ret += "{col_north_3 : " + _col_north_3.ToString() + "} ";
			ret += "{col_west_0 : " + _col_west_0.ToString() + "} ";
			ret += "{col_west_1 : " + _col_west_1.ToString() + "} ";
			ret += "{col_west_2 : " + _col_west_2.ToString() + "} ";
			ret += "{col_west_3 : " + _col_west_3.ToString() + "} ";
			ret += "{col_south_0 : " + _col_south_0.ToString() + "} ";
			ret += "{col_south_1 : " + _col_south_1.ToString() + "} ";
			ret += "{col_south_2 : " + _col_south_2.ToString() + "} ";
			ret += "{col_south_3 : " + _col_south_3.ToString() + "} ";
			ret += "{col_east_0 : " + _col_east_0.ToString() + "} ";
			ret += "{col_east_1 : " + _col_east_1.ToString() + "} ";
			ret += "{col_east_2 : " + _col_east_2.ToString() + "} ";
			ret += "{col_east_3 : " + _col_east_3.ToString() + "} ";
			ret += "{porcentagem_peca1 : " + _porcentagem_peca1.ToString() + "} ";
			ret += "{porcentagem_peca2 : " + _porcentagem_peca2.ToString() + "} ";
			ret += "{porcentagem_peca3 : " + _porcentagem_peca3.ToString() + "} ";
			ret += "{valor_gold : " + _valor_gold.ToString() + "} ";
			ret += "{valor_pearl : " + _valor_pearl.ToString() + "} ";
			ret += "{Niveis_quant : " + _Niveis_quant.ToString() + "} ";
			ret += "{prize : " + _prize.ToString() + "} ";
			ret += "{cooldown : " + _cooldown.ToString() + "} ";
			ret += "{Legenda_de_Peças : " + _Legenda_de_Peças.ToString() + "} ";
			return ret;
		}

	} // END LordariaLevels_mundo2_adjacencysRow
}
