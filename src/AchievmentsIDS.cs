/*
 * The achievements; the name is the suffix of the key Lordaria_achiev_completed<name>.
 */
public enum AchievmentsIDS {
	finishworld1,
	stars,
	buddies,
	levelup,
	trengasmatchs
}
