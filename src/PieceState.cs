/*
 * A piece offered by a power-up reroll is left alone by the rotate and flip buttons.
 */
public enum PieceState {
	normal,
	inPowerup
}
