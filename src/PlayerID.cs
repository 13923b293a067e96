/*
 * Whose progress the server is asked for: p, a player by id; f, a friend by Facebook id.
 */
public enum PlayerID {
	p,
	f
}
