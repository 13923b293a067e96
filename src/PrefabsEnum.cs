/*
 * The pooled piece prefabs; each name is its prefab's name.
 */
public enum PrefabsEnum {
	CrossPiece,
	ISmallPiece,
	LinePiece,
	LPiece,
	LSmallPiece,
	QuadFourPiece,
	SingleQuadPiece,
	TPiece,
	ZPiece
}
