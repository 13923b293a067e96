/// <summary>
/// Holds the key strings under which the game's saved values are stored and read back, so every
/// reader and writer of a value can share one constant instead of retyping its text. Each member is
/// a const string, so the compiler copies its value into every place that uses it. Changing a value
/// therefore changes the key those places use, and anything saved under the old text is no longer
/// found by them. The class is internal and has no fields other than these constants and no
/// methods, so there is no shared state and no call order to keep.
/// </summary>
internal class LordariaPlayerPrefs
{
    /// <summary>
    /// Most values repeat their field name exactly, including the Lordaria_ prefix; the values that
    /// differ from their names are noted where they occur below.
    /// </summary>
    public const string Lordaria_canAD = "Lordaria_canAD";
   public const string Lordaria_GA = "Lordaria_GA";
    public const string Lordaria_GAGold = "Lordaria_GAGold";
    public const string Lordaria_GAPearl = "Lordaria_GAPearl";
    public const string Lordaria_GAMagicWand = "Lordaria_GAMagicWand";
    public const string Lordaria_GANRune = "Lordaria_GANRune";
    public const string Lordaria_GARRune = "Lordaria_GARRune";
    public const string Lordaria_GAEnergy = "Lordaria_GAEnergy";
    public const string Lordaria_GAKey = "Lordaria_GAKey";
    public const string Lordaria_version = "Lordaria_version";
    public const string Lordaria_beta2prize = "Lordaria_beta2prize";
    public const string Lordaria_inventory_pieces = "Lordaria_inventory_pieces";
    /// <summary>
    /// The value is "char_", which neither repeats the field name nor carries the Lordaria_ prefix,
    /// so a search of saved keys for the field name or for the prefix will not find it; like
    /// Lordaria_levelstars_ it ends in an underscore.
    /// </summary>
    public const string Lordaria_buddies = "char_";
    public const string Lordaria_newbuddy = "Lordaria_newbuddy";
    public const string Lordaria_buddycount = "Lordaria_buddycount";
    public const string Lordaria_buddyToUnlock = "Lordaria_buddyToUnlock";
    public const string Lordaria_buddynormalrunes = "Lordaria_buddynormalrunes";
    public const string Lordaria_buddyrarerunes = "Lordaria_buddyrarerunes";
    public const string Lordaria_buddymagicwand = "Lordaria_buddymagicwand";
    public const string Lordaria_openslots = "Lordaria_openslots";
    public const string Lordaria_closeslots = "Lordaria_closeslots";
    public const string Lordaria_lastbuddieID = "Lordaria_lastbuddieID";
    public const string Lordaria_coins_normal = "Lordaria_coins_normal";
    public const string Lordaria_coins_pearl = "Lordaria_coins_pearl";
    public const string Lordaria_magicwand = "Lordaria_magicwand";
    public const string Lordaria_key = "Lordaria_key";
    public const string Lordaria_world = "Lordaria_world";
    public const string Lordaria_actualworld = "Lordaria_actualworld";
    public const string Lordaria_actuallevel = "Lordaria_actuallevel";
    public const string Lordaria_maxlevel = "Lordaria_maxlevel";
    public const string Lordaria_boss = "Lordaria_boss";
    public const string Lordaria_bosstype = "Lordaria_bosstype";
    /// <summary>
    /// This value and the others ending in an underscore keep that trailing separator, so any text
    /// appended after them stays apart from the base word; removing or moving the underscore
    /// changes every key built from the value.
    /// </summary>
    public const string Lordaria_levelstars_ = "Lordaria_levelstars_";
    /// <summary>
    /// Both mission values begin with the full text of Lordaria_levelstars_, so a search over saved
    /// keys by that shorter value also matches these two.
    /// </summary>
    public const string Lordaria_levelstars_mission_1_ = "Lordaria_levelstars_mission_1_";
    public const string Lordaria_levelstars_mission_2_ = "Lordaria_levelstars_mission_2_";
    public const string Lordaria_levelpathletter = "Lordaria_levelpathletter";
    public const string Lordaria_levelpathcooldown_ = "Lordaria_levelpathcooldown_";
    public const string Lordaria_unlockprizes_ = "Lordaria_unlockprizes_";
    public const string Lordaria_iscooldown = "Lordaria_iscooldown";
    public const string Lordaria_isprized = "Lordaria_isprized";
    public const string Lordaria_isEndless = "Lordaria_isEndless";
    public const string Lordaria_tutorialcompleted = "Lordaria_tutorialcompleted";
    public const string Lordaria_tutorialindex = "Lordaria_tutorialindex";
    /// <summary>
    /// The field name and its value both read tutoriatriggered, without the l of the neighbouring
    /// tutorial keys; reaching this saved value needs this exact text, not the spelling of the
    /// other tutorial keys.
    /// </summary>
    public const string Lordaria_tutoriatriggered = "Lordaria_tutoriatriggered";
    public const string Lordaria_tutorialsteps = "Lordaria_tutorialsteps";
    /// <summary>
    /// The three volume keys are the only values here with neither the Lordaria_ prefix nor the char_
    /// text, so their values are just their bare names.
    /// </summary>
    public const string EffectsVolume = "EffectsVolume";
    public const string MusicVolume = "MusicVolume";
    public const string VoicesVolume = "VoicesVolume";
    public const string Lordaria_worldmap = "Lordaria_worldmap";
    public const string Lordaria_energy = "Lordaria_energy";
    public const string Lordaria_premiumenergy = "Lordaria_premiumenergy";
    public const string Lordaria_nextenergybonus = "Lordaria_nextenergybonus";
    public const string Lordaria_hastimeenergy = "Lordaria_hastimeenergy";
    public const string Lordaria_timeenergy = "Lordaria_timeenergy";
    public const string Lordaria_maozinhabau = "Lordaria_maozinhabau";
    public const string Lordaria_activepowerup = "Lordaria_activepowerup";
    public const string Lordaria_sharkpiece = "Lordaria_sharkpiece";
    public const string Lordaria_powerupheal = "Lordaria_powerupheal";
    public const string Lordaria_powerupswitch = "Lordaria_powerupswitch";
    public const string Lordaria_perfectmatches = "Lordaria_perfectmatches";
    public const string Lordaria_totalmatches = "Lordaria_totalmatches";
    public const string Lordaria_trengamatches = "Lordaria_trengamatches";
    public const string Lordaria_megatrengamatches = "Lordaria_megatrengamatches";
    public const string Lordaria_supertrengamatches = "Lordaria_supertrengamatches";
    public const string Lordaria_ultratrengamatches = "Lordaria_ultratrengamatches";
    public const string Lordaria_towerrotatehover = "Lordaria_towerrotatehover";
    public const string Lordaria_towerrotatebtn = "Lordaria_towerrotatebtn";
    public const string Lordaria_towerrotateslice = "Lordaria_towerrotateslice";
    public const string Lordaria_piecerotatebtn = "Lordaria_piecerotatebtn";
    public const string Lordaria_piecerotatehover = "Lordaria_piecerotatehover";
    public const string Lordaria_piecemirrorbtn = "Lordaria_piecemirrorbtn";
    public const string Lordaria_piecemirrorhover = "Lordaria_piecemirrorhover";
    public const string Lordaria_linesbrokens = "Lordaria_linesbrokens";
    public const string Lordaria_blockswasted = "Lordaria_blockswasted";
    public const string Lordaria_specialblocksname = "Lordaria_specialblocksname";
    public const string Lordaria_specialblocksquant = "Lordaria_specialblocksquant";
    public const string Lordaria_specialblocksrewards = "Lordaria_specialblocksrewards";
    public const string Lordaria_clickbtn_ = "Lordaria_clickbtn_";
    public const string Lordaria_nextpromodate = "Lordaria_nextpromodate";
    public const string Lordaria_lastpromoid = "Lordaria_lastpromoid";
    public const string Lordaria_nextadvlevelselectdate = "Lordaria_nextadvlevelselectdate";
    public const string Lordaria_nextadvlevelselecttimer = "Lordaria_nextadvlevelselecttimer";
    public const string Lordaria_dayfreeenergy = "Lordaria_dayfreeenergy";
    public const string Lordaria_weeklykey = "Lordaria_weeklykey";
    public const string Lordaria_facebook = "Lordaria_facebook";
    public const string Lordaria_GPLogin = "Lordaria_GPLogin";
    public const string Lordaria_cutscene = "Lordaria_cutscene";
    /// <summary>
    /// This value also ends in an underscore, the last of that style in the list together with
    /// Lordaria_clickbtn_ above.
    /// </summary>
    public const string Lordaria_evolution_ = "Lordaria_evolution_";
    public const string Lordaria_buddiestankspoints = "Lordaria_buddiestankspoints";
    public const string Lordaria_tanks_energy_timer = "Lordaria_tanks_energy_timer";
    public const string Lordaria_tanks_pearl_timer = "Lordaria_tanks_pearl_timer";
    public const string Lordaria_tanks_gold_timer = "Lordaria_tanks_gold_timer";
    public const string Lordaria_loadingScreen = "Lordaria_loadingScreen";
    public const string Lordaria_achiev_completed = "Lordaria_achiev_completed";
    public const string Lordaria_achiev_lordaria = "Lordaria_achiev_lordaria";
    public const string Lordaria_rankingscore = "Lordaria_rankingscore";
    public const string Lordaria_playerID = "Lordaria_playerID";
    public const string Lordaria_push = "Lordaria_push";
    public const string Lordaria_pushDailyGold = "Lordaria_pushDailyGold";
    public const string Lordaria_pushDailyPearl = "Lordaria_pushDailyPearl";
    public const string Lordaria_specialNextCooldown = "Lordaria_specialNextCooldown";
    public const string Lordaria_7days = "Lordaria_7days";
    /// <summary>
    /// The value spells TankTimer with capitals while the field name is lower case after the
    /// prefix, so the stored text differs from the field name; code that retypes the field name
    /// instead of using this constant will not produce the same key.
    /// </summary>
    public const string Lordaria_pushtanktimer = "Lordaria_pushTankTimer";
    /// <summary>
    /// The daily values mix capitals into their text exactly as their field names do, so dailyCount
    /// and dailyYesterday must be used with that casing.
    /// </summary>
    public const string Lordaria_lastday = "Lordaria_lastday";
    public const string Lordaria_dailyCount = "Lordaria_dailyCount";
    public const string Lordaria_dailyYesterday = "Lordaria_dailyYesterday";
    /// <summary>
    /// These last two values also keep the capital S of their field names, matching the mixed-case
    /// style of the daily keys above.
    /// </summary>
    public const string Lordaria_endStages = "Lordaria_endStages";
    public const string Lordaria_endStars = "Lordaria_endStars";
}
