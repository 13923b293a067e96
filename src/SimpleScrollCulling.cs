/*
 * The level map's culling, on from when its levels are open.
 */
public class SimpleScrollCulling : ScrollCulling {

	public bool activeScroll;

	public void OnUpdateScroll () {
		if (activeScroll) UpdateChildren ();
	}
}
