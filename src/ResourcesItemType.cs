/*
 * The item types sent to analytics resource events by name.
 */
public enum ResourcesItemType {
	itemGameplay,
	itemLoot
}
