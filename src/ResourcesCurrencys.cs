/*
 * The currencies sent to analytics resource events by name.
 */
public enum ResourcesCurrencys {
	Energy,
	Gold,
	Pearl,
	Key,
	MagicWand,
	NormalRune,
	RareRune,
	Buddy
}
