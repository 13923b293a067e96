/*
 * What the loot reads of a level's definition row, whichever of the six level tables it comes
 * from: the gold and pearl values. The world 3 and side-path rows are kinds of the world 1 rows.
 */
using Google2u;

public class _packLevelObjPowerup {
	public string _valor_gold;
	public string _valor_pearl;

	static _packLevelObjPowerup Pack (string _gold, string _pearl) {
		_packLevelObjPowerup pack = new _packLevelObjPowerup ();
		pack._valor_gold = _gold;
		pack._valor_pearl = _pearl;
		return pack;
	}

	public static implicit operator _packLevelObjPowerup (LordariaLevels_mundo1Row _row) { return _row == null ? null : Pack (_row._valor_gold, _row._valor_pearl); }
	public static implicit operator _packLevelObjPowerup (LordariaLevels_mundo2Row _row) { return _row == null ? null : Pack (_row._valor_gold, _row._valor_pearl); }
	public static implicit operator _packLevelObjPowerup (LordariaLevels_mundo1_adjacencysRow _row) { return _row == null ? null : Pack (_row._valor_gold, _row._valor_pearl); }
}
