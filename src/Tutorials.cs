/*
 * The control tips shown during play.
 */
public enum Tutorials {
	match,
	error,
	flipPiece,
	rotatePiece,
	rotateTower,
	playalone,
	greenblock,
	bombblock,
	freezeblock
}
