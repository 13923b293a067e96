/*
 * The scenes the game loads; each name is the scene's name.
 */
public enum Levelsname {
	CG_Cena,
	LevelSelect,
	GamePlay,
	Diorama
}
