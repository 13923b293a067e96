/*
 * Holds the English interface text as a keyed table that is built once and shared. The private
 * constructor calls Add for every entry, and Add appends the key to names and a new enUSRow to
 * Rows together, so a key's position in names is its row's index. GetRow looks a key up by that
 * position, and rowNames copies the keys in insertion order. The Portuguese table adds the same
 * keys in the same order, so an index names the same text in both.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// The English text table: one row per text key, in the order of rowNames.
	public sealed class enUS
	{
		/// <summary>
		/// Public list; appending to it directly adds no key to names, so GetRow cannot reach the
		/// new row.
		/// </summary>
		public List<enUSRow> Rows = new List<enUSRow>();
		/// <summary>
		/// Holds the keys in insertion order, duplicates included, in step with Rows.
		/// </summary>
		private List<string> names = new List<string>();

		public static enUS Instance { get { return instance; } }
		/// <summary>
		/// Created by the type initializer, so all entries exist before Instance first returns.
		/// </summary>
		static readonly enUS instance = new enUS();

		/// <summary>
		/// Copies the keys on each call; a key added twice appears twice here.
		/// </summary>
		public string[] rowNames { get { return names.ToArray(); } }

		/// <summary>
		/// The only place that fills both lists, which keeps them the same length and order.
		/// </summary>
		private void Add(string __ID, string __TEXT)
		{
			names.Add(__ID);
			Rows.Add(new enUSRow(__ID, __TEXT));
		}

		/// <summary>
		/// Searches names from the start with an exact, case-sensitive comparison. An unknown key
		/// gives null, and a key added twice resolves to its first row.
		/// </summary>
		public enUSRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		private enUS()
		{
			// The two language names come first; under the same keys, the Portuguese table holds
			// each language's name in Portuguese.
			Add("txt_language1", "Portuguese");
			Add("txt_language2", "English");
			Add("txt_stage", "Stage");
			Add("txt_bossfight", "Boss fight");
			Add("txt_specialstage", "Special stage");
			Add("txt_allClearTitle", "You cleared every stage!");
			Add("txt_allClearDesc", "You earned every star! Take your prize.");
			Add("txt_dailyReward", "Day");
			// The leading space in " gold" does not survive, because enUSRow trims every text. The
			// stored value is "gold", so a caller appending it after a number gets no space unless
			// it adds one.
			Add("txt_prizegold", " gold");
			Add("txt_prizemagicwand", "Magic wand");
			// normalrune_title and rarerune_title are added here and again further down with the
			// same text. GetRow returns these earlier rows; the later ones are reached only
			// through Rows or rowNames.
			Add("normalrune_title", "Rune");
			Add("rarerune_title", "Rare rune");
			Add("loot1_title", "Key");
			Add("promopearl_title", "Pearls");
			Add("txt_healPowerUp", "Heal power-up");
			Add("txt_switchPowerUp", "Switch power-up");
			Add("JOVI", "Jovi");
			// This word and the two share texts below are bare fragments with no placeholder; any
			// score shown next to them comes from outside this table.
			Add("PopupWin1", "points");
			Add("buddydescriptiondefault", "Choose a buddy to help you in this stage.");
			Add("facebook_share1", "I scored");
			Add("facebook_share2", "points in Lordaria!");
			// The tutorial texts are plain sentences with no placeholders, so they can be shown as
			// GetRow returns them.
			Add("tutorial_gotodiorama", "Your buddies are waiting in the diorama. Go and visit them!");
			Add("tutorial_buddyevolve", "You have enough gold to evolve a buddy. Go to the diorama!");
			Add("tutorial_match", "Drag the piece onto the tower so that it fits the empty blocks.");
			Add("tutorial_error", "A piece that does not fit loses blocks and costs you life.");
			Add("tutorial_flip", "Tap the piece to flip it.");
			Add("tutorial_rotate_piece", "Use the arrows to rotate the piece.");
			Add("tutorial_rotate_tower", "Swipe sideways to turn the tower.");
			Add("tutorial_play_alone", "Now it is your turn. Good luck!");
			Add("tutorial_green_block", "Thin blocks break when a line is cleared.");
			Add("tutorial_bomb_block", "Clear the bomb's line before its countdown ends!");
			Add("tutorial_ice_block", "Frozen lines need to be cleared twice.");
			Add("tutorial_tonnelclick", "The barrels fill over time. Tap one to collect it!");
			Add("tutorial_tonnelbuddie", "The more buddies you have, the faster the barrels fill.");
			Add("tutorial_tonnelmorefast", "Evolve a buddy to make the barrels fill faster!");
			Add("tutorial_evolutionthanks", "Thank you! Here is your gold back.");
			// The numbered tutorial keys skip numbers: only 4, 5, 11, 12 and 14 exist, and any
			// other number gives null from GetRow.
			Add("tutorial_4_text_1", "Careful! Every block that falls off the tower costs you life.");
			Add("tutorial_5_text_1", "A buddy can join you before each stage.");
			Add("tutorial_5_text_2", "Each buddy has a power that helps you on the tower.");
			Add("tutorial_5_text_3", "Tap a buddy to put it in the slot, then press Play.");
			Add("tutorial_11_text_1", "You lost, but the loot of this stage can still be yours.");
			Add("tutorial_11_text_2", "A key opens the chest and keeps everything you collected.");
			Add("tutorial_11_text_3", "Here is a key. Use it now!");
			Add("tutorial_12_text_1", "You are out of energy. Here is some to keep playing!");
			Add("tutorial_14_text_1", "Buddies grow stronger when they evolve.");
			Add("tutorial_14_text_2", "Evolving takes gold and some time.");
			Add("tutorial_14_text_3", "Pearls make an evolution finish at once.");
			Add("tutorial_14_text_4", "Let's evolve your first buddy in the diorama!");
			// tips_1 to tips_23 run without gaps, so a key built from a counter finds a row for 1
			// to 23 and null past that.
			Add("tips_1", "Fill all four faces of a line to break it.");
			Add("tips_2", "Breaking several lines at once gives more points.");
			Add("tips_3", "A perfect match fills every empty block under the piece.");
			Add("tips_4", "Perfect matches in a row make a combo.");
			Add("tips_5", "Turn the tower to find the best place for a piece.");
			Add("tips_6", "Gold blocks give gold when their line breaks.");
			Add("tips_7", "Pearl blocks give pearls when their line breaks.");
			Add("tips_8", "Energy blocks give you more energy.");
			Add("tips_9", "Magic blocks hide a surprise.");
			Add("tips_10", "Loot is only yours when you win or open the chest.");
			Add("tips_11", "Bombs count down every turn.");
			Add("tips_12", "Clear a bomb's line before it explodes.");
			Add("tips_13", "An exploding bomb breaks blocks around it.");
			Add("tips_14", "Thin blocks are part of some missions.");
			Add("tips_15", "Frozen lines must be cleared twice.");
			Add("tips_16", "Buddies join you before a stage.");
			Add("tips_17", "Evolve buddies in the diorama to make them stronger.");
			Add("tips_18", "Free buddies from the prison with runes and magic wands.");
			Add("tips_19", "Each stage has two missions that give extra stars.");
			Add("tips_20", "Three stars give you energy.");
			Add("tips_21", "Side paths open as you advance on the map.");
			Add("tips_22", "Special stages can be replayed after a while.");
			Add("tips_23", "Come back every day for a daily reward.");
			// Push texts carry no placeholder and can be used as returned.
			Add("push_energycomplete", "Your energy is full. Come back to the tower!");
			Add("push_energyplayable", "You have energy to play again!");
			Add("push_buddyevo", "A buddy has finished evolving!");
			Add("push_tonel", "A barrel in the diorama is full!");
			Add("push_specialavaiable", "A special stage is open again!");
			Add("push_4daysover", "The tower misses you!");
			Add("push_7daysover", "Come back and get a gift!");
			Add("push_buypearl", "You have pearls to spend in the store!");
			Add("push_buygold", "You have gold to spend in the store!");
			// The seal names use the same animal order as buddie_specie_1 to buddie_specie_5 and
			// the char_1 to char_5 groups: dolphin, crab, octopus, shark, jellyfish.
			Add("txt_dolphinSeal", "Dolphin seal");
			Add("txt_crabSeal", "Crab seal");
			Add("txt_octopusSeal", "Octopus seal");
			Add("txt_sharkSeal", "Shark seal");
			Add("txt_jellyfishSeal", "Jellyfish seal");
			Add("buddie_specie_1", "dolphin");
			Add("buddie_specie_2", "crab");
			Add("buddie_specie_3", "octopus");
			Add("buddie_specie_4", "shark");
			Add("buddie_specie_5", "jellyfish");
			// Ten forms, 1 to 10, each text just "level" and its number; a key built from a form
			// above 10 returns null.
			Add("buddie_evolution_form_1", "level 1");
			Add("buddie_evolution_form_2", "level 2");
			Add("buddie_evolution_form_3", "level 3");
			Add("buddie_evolution_form_4", "level 4");
			Add("buddie_evolution_form_5", "level 5");
			Add("buddie_evolution_form_6", "level 6");
			Add("buddie_evolution_form_7", "level 7");
			Add("buddie_evolution_form_8", "level 8");
			Add("buddie_evolution_form_9", "level 9");
			Add("buddie_evolution_form_10", "level 10");
			// mission_1 to mission_15 run without gaps; a key outside that range gives null from
			// GetRow.
			Add("mission_1", "Clear the stage");
			Add("mission_2", "Lose at most 5 life blocks");
			Add("mission_3", "Lose no life blocks");
			// The [X] and [Y] markers are stored as they are. Nothing in this table replaces them,
			// so whoever shows this text must substitute them.
			Add("mission_4", "Play with a [X] buddy at [Y] or above");
			Add("mission_5", "Use no power-ups");
			Add("mission_6", "Break 2 lines at once");
			Add("mission_7", "Break 3 lines at once");
			Add("mission_8", "Break 4 lines at once");
			Add("mission_9", "Cover no thin block");
			Add("mission_10", "Cover every thin block");
			Add("mission_11", "Make an Ultra Lordaria");
			Add("mission_12", "Make 5 perfect matches in a row");
			Add("mission_13", "Make 15 perfect matches in a row");
			Add("mission_14", "Let fewer than 3 bombs explode");
			Add("mission_15", "Let fewer than 10 bombs explode");
			// char_1 to char_5 each carry a lower-case [x] marker, unlike mission_4's upper-case
			// [X]. A substitution that matches one case will miss the other.
			Add("char_1", "Shields [x] life blocks from damage.");
			Add("char_2", "Makes the combo clock last [x] longer.");
			Add("char_3", "Gives [x] more gold on Ultra Lordarias.");
			Add("char_4", "Swaps [x] pieces after a bomb explodes.");
			Add("char_5", "Gives back [x] life blocks when you are hit.");
			// Each char_N_M key has a matching char_N_M_desc right after it, for N and M from 1 to
			// 5: 25 pairs, 50 rows.
			Add("char_1_1", "A calm dolphin who loves the tower.");
			// Within a species all five _desc texts are identical; between species, only the
			// animal's name changes.
			Add("char_1_1_desc", "This dolphin is locked in the prison. Free it with runes and magic wands.");
			Add("char_1_2", "A brave dolphin who loves the tower.");
			Add("char_1_2_desc", "This dolphin is locked in the prison. Free it with runes and magic wands.");
			Add("char_1_3", "A curious dolphin who loves the tower.");
			Add("char_1_3_desc", "This dolphin is locked in the prison. Free it with runes and magic wands.");
			Add("char_1_4", "A cheerful dolphin who loves the tower.");
			Add("char_1_4_desc", "This dolphin is locked in the prison. Free it with runes and magic wands.");
			Add("char_1_5", "A wise dolphin who loves the tower.");
			Add("char_1_5_desc", "This dolphin is locked in the prison. Free it with runes and magic wands.");
			Add("char_2_1", "A calm crab who loves the tower.");
			Add("char_2_1_desc", "This crab is locked in the prison. Free it with runes and magic wands.");
			Add("char_2_2", "A brave crab who loves the tower.");
			Add("char_2_2_desc", "This crab is locked in the prison. Free it with runes and magic wands.");
			Add("char_2_3", "A curious crab who loves the tower.");
			Add("char_2_3_desc", "This crab is locked in the prison. Free it with runes and magic wands.");
			Add("char_2_4", "A cheerful crab who loves the tower.");
			Add("char_2_4_desc", "This crab is locked in the prison. Free it with runes and magic wands.");
			Add("char_2_5", "A wise crab who loves the tower.");
			Add("char_2_5_desc", "This crab is locked in the prison. Free it with runes and magic wands.");
			Add("char_3_1", "A calm octopus who loves the tower.");
			Add("char_3_1_desc", "This octopus is locked in the prison. Free it with runes and magic wands.");
			Add("char_3_2", "A brave octopus who loves the tower.");
			Add("char_3_2_desc", "This octopus is locked in the prison. Free it with runes and magic wands.");
			Add("char_3_3", "A curious octopus who loves the tower.");
			Add("char_3_3_desc", "This octopus is locked in the prison. Free it with runes and magic wands.");
			Add("char_3_4", "A cheerful octopus who loves the tower.");
			Add("char_3_4_desc", "This octopus is locked in the prison. Free it with runes and magic wands.");
			Add("char_3_5", "A wise octopus who loves the tower.");
			Add("char_3_5_desc", "This octopus is locked in the prison. Free it with runes and magic wands.");
			Add("char_4_1", "A calm shark who loves the tower.");
			Add("char_4_1_desc", "This shark is locked in the prison. Free it with runes and magic wands.");
			Add("char_4_2", "A brave shark who loves the tower.");
			Add("char_4_2_desc", "This shark is locked in the prison. Free it with runes and magic wands.");
			Add("char_4_3", "A curious shark who loves the tower.");
			Add("char_4_3_desc", "This shark is locked in the prison. Free it with runes and magic wands.");
			Add("char_4_4", "A cheerful shark who loves the tower.");
			Add("char_4_4_desc", "This shark is locked in the prison. Free it with runes and magic wands.");
			Add("char_4_5", "A wise shark who loves the tower.");
			Add("char_4_5_desc", "This shark is locked in the prison. Free it with runes and magic wands.");
			Add("char_5_1", "A calm jellyfish who loves the tower.");
			Add("char_5_1_desc", "This jellyfish is locked in the prison. Free it with runes and magic wands.");
			Add("char_5_2", "A brave jellyfish who loves the tower.");
			Add("char_5_2_desc", "This jellyfish is locked in the prison. Free it with runes and magic wands.");
			Add("char_5_3", "A curious jellyfish who loves the tower.");
			Add("char_5_3_desc", "This jellyfish is locked in the prison. Free it with runes and magic wands.");
			Add("char_5_4", "A cheerful jellyfish who loves the tower.");
			Add("char_5_4_desc", "This jellyfish is locked in the prison. Free it with runes and magic wands.");
			Add("char_5_5", "A wise jellyfish who loves the tower.");
			Add("char_5_5_desc", "This jellyfish is locked in the prison. Free it with runes and magic wands.");
			// Store texts use the store's row keys plus _title or _description, e.g. gold1 gives
			// gold1_title and gold1_description.
			Add("gold1_title", "Bag of gold");
			// The 500 here is plain text. It matches the gold1 store row's amount of 500 but does
			// not follow that row if it changes.
			Add("gold1_description", "500 gold for your adventure.");
			Add("gold2_title", "Chest of gold");
			Add("gold2_description", "2500 gold for your adventure.");
			Add("energy1_title", "Energy");
			Add("energy1_description", "5 energy to play more stages.");
			Add("timeenergy_title", "Endless energy");
			// "5 days" matches the timeenergy store row's amount text, while that row's amount is
			// 0.
			Add("timeenergy_description", "Play without spending energy for 5 days.");
			// loot1 has no title in this block; loot1_title is the earlier "Key" entry.
			Add("loot1_description", "A key opens the chest of a lost stage.");
			Add("magicwand1_title", "Magic wand");
			Add("magicwand1_description", "Frees buddies from the prison.");
			// Second copy of normalrune_title. GetRow still returns the earlier row, so changing
			// only this text changes nothing a key lookup returns.
			Add("normalrune_title", "Rune");
			Add("normalrune_description", "Frees buddies from the prison.");
			// The same holds for rarerune_title: this row is reachable only through Rows or
			// rowNames.
			Add("rarerune_title", "Rare rune");
			Add("rarerune_description", "Frees rare buddies from the prison.");
			Add("buddy1_title", "Buddy");
			Add("buddy1_description", "A new buddy joins you.");
			// The 5 pearls here match the video1 store row's amount of 5.
			Add("video1_title", "Free pearls");
			Add("video1_description", "Watch a video and get 5 pearls.");
			Add("pearl1_title", "Handful of pearls");
			Add("pearl1_description", "100 pearls.");
			Add("pearl2_title", "Bag of pearls");
			// 550 is the pearl2 row's amount, which that row splits as 500 in amountfree plus 50
			// in amountpaid.
			Add("pearl2_description", "550 pearls.");
			Add("pearl3_title", "Chest of pearls");
			Add("pearl3_description", "1200 pearls.");
			// 300 matches promopearl's amount of 200 + 100; its title is the earlier "Pearls"
			// entry.
			Add("promopearl_description", "300 pearls at a special price.");
		}
	}
}
