/*
 * The states of a level in play, kept in GameManager.gamecontrol.
 */
public enum GameController {
	pregame,
	choicepiece,
	draggingpiece,
	snaped,
	downpiece,
	play,
	pause,
	wait,
	dialogue,
	frameLost,
	end
}
