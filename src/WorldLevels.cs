/*
 * The worlds of the level map. The names are stored in PlayerPrefs and read back with Enum.Parse,
 * and world1 must stay 0.
 */
public enum WorldLevels {
	world1,
	world2,
	world3,
	world4,
	world5,
	worldAdjacency1,
	worldAdjacency2,
	worldAdjacency3,
	worldAdjacency4,
	worldAdjacency5
}
