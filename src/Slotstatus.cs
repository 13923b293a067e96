/*
 * Whether a party slot can take a buddy.
 */
public enum Slotstatus {
	open,
	closed
}
