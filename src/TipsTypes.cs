/*
 * The groups of pages of the tips popup.
 */
public enum TipsTypes {
	group1,
	group2,
	group3,
	group4,
	group5
}
