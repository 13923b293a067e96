/*
 * Gives the mundo3 adjacency rows a type of their own while keeping every column of the mundo1
 * row. It adds no fields or members and only forwards its constructor arguments to the base
 * constructor.
 */
namespace Google2u
{
	// The same columns as LordariaLevels_mundo1_adjacencysRow.
	[System.Serializable]
	public class LordariaLevels_mundo3_adjacencysRow : LordariaLevels_mundo1_adjacencysRow
	{
		/// <summary>
		/// All 31 strings go to the base constructor unchanged and in the same order, so any column
		/// added to or reordered in the base must be mirrored here.
		/// </summary>
		public LordariaLevels_mundo3_adjacencysRow(string __ID, string __linha_quant, string __level_health, string __points_nivel, string __level_mission1, string __level_mission2, string __col_north_0, string __col_north_1, string __col_north_2, string __col_north_3, string __col_west_0, string __col_west_1, string __col_west_2, string __col_west_3, string __col_south_0, string __col_south_1, string __col_south_2, string __col_south_3, string __col_east_0, string __col_east_1, string __col_east_2, string __col_east_3, string __porcentagem_peca1, string __porcentagem_peca2, string __porcentagem_peca3, string __valor_gold, string __valor_pearl, string __Niveis_quant, string __prize, string __cooldown, string __Legenda_de_Peças)
			: base(__ID, __linha_quant, __level_health, __points_nivel, __level_mission1, __level_mission2, __col_north_0, __col_north_1, __col_north_2, __col_north_3, __col_west_0, __col_west_1, __col_west_2, __col_west_3, __col_south_0, __col_south_1, __col_south_2, __col_south_3, __col_east_0, __col_east_1, __col_east_2, __col_east_3, __porcentagem_peca1, __porcentagem_peca2, __porcentagem_peca3, __valor_gold, __valor_pearl, __Niveis_quant, __prize, __cooldown, __Legenda_de_Peças)
		{
		}
	}
}
