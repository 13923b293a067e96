/*
 * Buddy groups by the first number of their ids (char_<group>_<n>); the starter buddy is
 * char_1_1.
 */
public enum BuddiesIDS {
	Buddleg = 1
}
