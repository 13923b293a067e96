/*
 * Tutorial triggers of the worlds' first special blocks (thin blocks in world 1, bombs in
 * world 2), numbered apart from the other tutorial triggers.
 */
public enum WorldsIDS {
	world1 = 101,
	world2 = 102
}
