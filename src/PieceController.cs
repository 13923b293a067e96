/*
 * Whether an offered piece can be picked up now.
 */
public enum PieceController {
	canselected,
	waitselected
}
