/*
 * Persists the player's progress as PlayerPrefs entries, one static getter and setter per value,
 * with no copy held in memory, so every read goes back to PlayerPrefs. Getters check HasKey and
 * return a per-value default when nothing was stored. Many boolean flags are encoded purely by
 * whether a key exists, so their setters may write any string and clearing them means deleting the
 * key. Currency, power-up and statistic setters add their argument to the current value, and
 * several also record it under an analytics key through SetGA. Acquiring a buddy feeds the
 * evolution spreadsheet into a shared tank-points total.
 */
using UnityEngine;
using System;

/// <summary>
/// Every member is static and reads or writes PlayerPrefs directly, so the component holds no
/// instance state and any number of instances, or none, see the same data.
/// </summary>
public class SaveLoadLordaria : MonoBehaviour {

	#region INVENTORY
	//UNIDADES
	public static void SetCharacterPieces (int _piece)
	{
		//GA//
		SetGA ("Lordaria_GANRune", _piece);
		//GA//
		PlayerPrefs.SetInt ("Lordaria_inventory_pieces", _piece);
		
	}
	
	/// <summary>
	/// Overwrites the rare-piece count with the given total instead of adding to it, unlike the
	/// currency setters further down. The same total is copied into the analytics key
	/// Lordaria_GARRune.
	/// </summary>
	public static void SetCharacterPiecesRare (int _piece)
	{
		//GA//
		SetGA ("Lordaria_GARRune", _piece);
		//GA//
		PlayerPrefs.SetInt ("Lordaria_inventory_pieces_rare", _piece);
		
	}
	
	/// <summary>
	/// Returns the stored normal-piece total, or 0 on a fresh save. SetCharacterPieces replaces the
	/// whole total, so a caller adds to this value itself before storing the result.
	/// </summary>
	public static int GetCharacterPieces ()
	{
		if(PlayerPrefs.HasKey("Lordaria_inventory_pieces")){
			return PlayerPrefs.GetInt ("Lordaria_inventory_pieces");
		}
		else{
			return 0;
		}
	}
	
	public static int GetCharacterPiecesRare ()
	{
		if(PlayerPrefs.HasKey("Lordaria_inventory_pieces_rare")){
			return PlayerPrefs.GetInt ("Lordaria_inventory_pieces_rare");
		}
		else{
			return 0;
		}
	}


	//BUDDY COUNT
	public static void SetCurrentBuddyCount ()
	{
		// Increments on top of the getter's default of 1, so the first call on a fresh save stores
		// 2, not 1.
		PlayerPrefs.SetInt ("Lordaria_buddycount", GetCurrentBuddyCount () + 1);	
	}

	public static void SetCurrentBuddyCount (int _index)
	{
		PlayerPrefs.SetInt ("Lordaria_buddycount", _index);	
	}

	public static int GetCurrentBuddyCount ()
	{
		if(PlayerPrefs.HasKey("Lordaria_buddycount")){
			return PlayerPrefs.GetInt ("Lordaria_buddycount");
		}
		else{
			return 1;
		}
	}


	//UNIDADES
	public static void SetCurrentBuddyToUnlock (string _id)
	{
		PlayerPrefs.SetString ("Lordaria_buddyToUnlock", _id);	
	}

	/// <summary>
	/// Returns the stored unlock target when it is a non-empty id. Otherwise it computes the first
	/// buddy the player does not own yet.
	/// </summary>
	public static string GetCurrentBuddyToUnlock ()
	{
		if(PlayerPrefs.HasKey("Lordaria_buddyToUnlock")){
			if(PlayerPrefs.GetString ("Lordaria_buddyToUnlock") != string.Empty){
				return PlayerPrefs.GetString ("Lordaria_buddyToUnlock");	
			}
			else{
				return GetNextBuddyToUnlock ();
			}
		}
		else{
			return GetNextBuddyToUnlock ();
		}
	}

	/// <summary>
	/// Walks the 25 ids of the form char_&lt;name&gt;_&lt;type&gt;, with type in the outer loop, so
	/// the order is char_1_1, char_2_1 … char_5_1, then char_1_2 and so on. It returns the first id
	/// without an ownership key. When all 25 are owned it returns the bare prefix char_, which
	/// names no buddy, so callers must handle that value.
	/// </summary>
	public static string GetNextBuddyToUnlock ()
	{
		string id = "char_";
		for(int i=1; i<=5; i++){
			for(int j=1; j<=5; j++){
				// Ownership is a PlayerPrefs key named after the id itself, the same key that
				// SetMyBuddies writes.
				if(!GetMyBuddies(id+j+"_"+i)){
					return id+j+"_"+i;
				}
			}
		}
		return id;
	}





	//UNIDADES
	public static void SetCurrentBuddyNormalRunes ()
	{
		// Adds one to the normal-rune counter of the buddy currently being upgraded.
		// ResetCurrentBuddy sets it back to 0.
		PlayerPrefs.SetInt ("Lordaria_buddynormalrunes", GetCurrentBuddyNormalRunes () + 1);	
	}

	public static void SetCurrentBuddyNormalRunes (int _index)
	{
		PlayerPrefs.SetInt ("Lordaria_buddynormalrunes", _index);	
	}

	public static int GetCurrentBuddyNormalRunes ()
	{
		if(PlayerPrefs.HasKey("Lordaria_buddynormalrunes")){
			return PlayerPrefs.GetInt ("Lordaria_buddynormalrunes");
		}
		else{
			return 0;
		}
	}

	//UNIDADES
	public static void SetCurrentBuddyRareRunes ()
	{
		PlayerPrefs.SetInt ("Lordaria_buddyrarerunes", GetCurrentBuddyRareRunes () + 1);	
	}

	public static void SetCurrentBuddyRareRunes (int _index)
	{
		PlayerPrefs.SetInt ("Lordaria_buddyrarerunes", _index);	
	}

	public static int GetCurrentBuddyRareRunes ()
	{
		if(PlayerPrefs.HasKey("Lordaria_buddyrarerunes")){
			return PlayerPrefs.GetInt ("Lordaria_buddyrarerunes");
		}
		else{
			return 0;
		}
	}

	//UNIDADES
	public static void SetCurrentBuddyMagicWand ()
	{
		PlayerPrefs.SetInt ("Lordaria_buddymagicwand", GetCurrentBuddyMagicWand () + 1);	
	}

	public static void SetCurrentBuddyMagicWand (int _index)
	{
		PlayerPrefs.SetInt ("Lordaria_buddymagicwand", _index);	
	}

	public static int GetCurrentBuddyMagicWand ()
	{
		if(PlayerPrefs.HasKey("Lordaria_buddymagicwand")){
			return PlayerPrefs.GetInt ("Lordaria_buddymagicwand");
		}
		else{
			return 0;
		}
	}

	//RESET - POP UI
	public static void ResetCurrentBuddy ()
	{
		// Zeroes the three per-buddy counters instead of deleting them. Their getters return 0 in
		// both cases, so readers see the same result either way.
		PlayerPrefs.SetInt ("Lordaria_buddymagicwand", 0);
		PlayerPrefs.SetInt ("Lordaria_buddyrarerunes", 0);
		PlayerPrefs.SetInt ("Lordaria_buddynormalrunes", 0);
	}




	//NEW BUDDY
	public static void SetNewBuddy ()
	{
		// GetNewBuddy only checks that the key exists and never reads the stored text.
		// DeleteNewBuddy is the only call here that clears the flag.
		PlayerPrefs.SetString ("Lordaria_newbuddy", "true");	
	}

	public static bool GetNewBuddy ()
	{
		if(PlayerPrefs.HasKey("Lordaria_newbuddy")){
			return true;
		}
		else{
			return false;
		}
	}

	public static void DeleteNewBuddy ()
	{
		PlayerPrefs.DeleteKey ("Lordaria_newbuddy");	
	}





	//BUDDIES
	public static void SetMyBuddies (int _name, int _type)
	{
		// Adds the buddy only once. When the ownership key already exists nothing happens, so
		// repeated calls never add tank points twice. The key is built as char_<name>_<type>,
		// matching the ids GetNextBuddyToUnlock produces; for example name 3 and type 2 give
		// char_3_2.
		if(!PlayerPrefs.HasKey("char_"+_name+"_"+_type)){
			// On first acquisition, the buddy's current level selects the row evolutionLv_<level>
			// of BuddieEvolutionSheet. That level is 1 unless SetBuddyLevel ran earlier. The row's
			// points text is parsed as a float and added to the shared tank total. float.Parse
			// throws when the text is not a number, and by then the ownership key has already been
			// written.
			PlayerPrefs.SetString ("char_"+_name+"_"+_type, "char_"+_name+"_"+ _type);
			
			//SET PONTOS TANQUE
			SetBuddiesTankPoints(float.Parse(Google2u.BuddieEvolutionSheet.Instance.GetRow("evolutionLv_"+GetBuddyLevel("char_"+_name+"_"+_type))._points));
		}
	}

	//BUDDIES ID
	public static void SetMyBuddies (string _id)
	{
		// Works like the int overload but takes the full id, so any string, not only a char_ id,
		// can be recorded as owned.
		if(!PlayerPrefs.HasKey(_id)){
			PlayerPrefs.SetString (_id, _id);
			
			//SET PONTOS TANQUE
			SetBuddiesTankPoints(float.Parse(Google2u.BuddieEvolutionSheet.Instance.GetRow("evolutionLv_"+GetBuddyLevel(_id))._points));
		}
	}
	
	public static bool GetMyBuddies (int _name, int _type)
	{
		if(PlayerPrefs.HasKey("char_"+_name+"_"+ _type)){
			return true;
		}
		else{
			return false;
		}
	}

	//BUDDIES
	public static bool GetMyBuddies (string _buddieID)
	{
		if(PlayerPrefs.HasKey(_buddieID)){
			return true;
		}
		else{
			return false;
		}
	}

	//MOEDAS
	public static void SetCoins (int _value)
	{
		//GA//
		SetGA ("Lordaria_GAGold", _value);
		//GA//
		PlayerPrefs.SetInt ("Lordaria_coins_normal", GetCoins () + _value);
		
	}
	
	/// <summary>
	/// SetCoins adds its argument to this value instead of replacing it, so lowering the balance
	/// takes a negative amount. Starting from 0, SetCoins(50) and then SetCoins(-20) leave 30. The
	/// analytics key Lordaria_GAGold holds only the last amount passed, not the balance.
	/// </summary>
	public static int GetCoins ()
	{
		if(PlayerPrefs.HasKey("Lordaria_coins_normal")){
			return PlayerPrefs.GetInt ("Lordaria_coins_normal");
		}
		else{
			return 0;
		}
	}
	
	
	//PEROLAS
	public static void SetPearl (int _value)
	{
		//GA//
		SetGA ("Lordaria_GAPearl", _value);
		//GA//
		
		PlayerPrefs.SetInt ("Lordaria_coins_pearl", GetPearl () + _value);
		
	}
	
	/// <summary>
	/// Pearls accumulate the same way as coins, and Lordaria_GAPearl keeps only the latest amount
	/// passed.
	/// </summary>
	public static int GetPearl ()
	{
		if(PlayerPrefs.HasKey("Lordaria_coins_pearl")){
			return PlayerPrefs.GetInt ("Lordaria_coins_pearl");
		}
		else{
			return 0;
		}
	}
	
	//MAGICWAND
	public static void SetMagicWand (int _value)
	{
		//GA//
		SetGA ("Lordaria_GAMagicWand", _value);
		//GA//
		PlayerPrefs.SetInt ("Lordaria_magicwand", GetMagicWand () + _value);	
	}
	
	/// <summary>
	/// Magic wands and keys below also accumulate through their setters, each copying the latest
	/// amount into its own analytics key.
	/// </summary>
	public static int GetMagicWand ()
	{
		if(PlayerPrefs.HasKey("Lordaria_magicwand")){
			return PlayerPrefs.GetInt ("Lordaria_magicwand");
		}
		else{
			return 0;
		}
	}

	//KEY
	public static void SetKey (int _value)
	{
		//GA//
		SetGA ("Lordaria_GAKey", _value);
		//GA//
		PlayerPrefs.SetInt ("Lordaria_key", GetKey () + _value);	
	}
	
	public static int GetKey ()
	{
		if(PlayerPrefs.HasKey("Lordaria_key")){
			return PlayerPrefs.GetInt ("Lordaria_key");
		}
		else{
			return 0;
		}
	}


	#endregion


	#region LEVEL PROGRESS
	//LEVEL PROGRESS
	//ACTUAL LEVEL AND WORLD PLAYING

	public static void SetActualWorldLevel (int _level, WorldLevels _world)
	{
		PlayerPrefs.SetInt ("Lordaria_actuallevel", _level);
		PlayerPrefs.SetString ("Lordaria_actualworld", _world.ToString());
	}
	
	/// <summary>
	/// The enum overloads store the world through ToString, which saves the member name. The string
	/// overloads store the text unchanged, so mixing them stays consistent only when that text
	/// equals a WorldLevels member name.
	/// </summary>
	public static void SetActualWorldLevel (int _level, string _world)
	{
		PlayerPrefs.SetInt ("Lordaria_actuallevel", _level);
		PlayerPrefs.SetString ("Lordaria_actualworld", _world.ToString());
	}

	/// <summary>
	/// Also writes the path letter under the same key SetActualWorldLetter uses, so either call
	/// changes the current path.
	/// </summary>
	public static void SetActualWorldLevel (int _level, string _world, string _letter)
	{
		PlayerPrefs.SetInt ("Lordaria_actuallevel", _level);
		PlayerPrefs.SetString ("Lordaria_actualworld", _world.ToString());
		PlayerPrefs.SetString ("Lordaria_levelpathletter", _letter);
	}

	public static void SetActualWorldLevel (int _level, WorldLevels _world, string _letter)
	{
		PlayerPrefs.SetInt ("Lordaria_actuallevel", _level);
		PlayerPrefs.SetString ("Lordaria_actualworld", _world.ToString());
		PlayerPrefs.SetString ("Lordaria_levelpathletter", _letter);
	}

	/// <summary>
	/// Defaults to level 1, and the next getter defaults to world1, so a new save starts at the
	/// first level of the first world.
	/// </summary>
	public static int GetActualWorldLevel ()
	{
		if(PlayerPrefs.HasKey("Lordaria_actuallevel")){
			return PlayerPrefs.GetInt ("Lordaria_actuallevel");
		}
		else{
			return 1;
		}
	}

	public static string GetActualWorldLevelW ()
	{
		if(PlayerPrefs.HasKey("Lordaria_actualworld")){
			return PlayerPrefs.GetString ("Lordaria_actualworld");
		}
		else{
			return WorldLevels.world1.ToString();
		}
	}

	//MAXLEVEL
	//MAXLEVEL BY WORLD - IF IT'S THE FIRST WORLD I RETURN 1 AS MINIMUM BECAUSE YOU HAVE TO CATCH THE FIRST LEVEL

	public static void SetMaxLevel (int _maxlevel, WorldLevels _world)
	{
		// The key is the prefix plus the world's enum name, for example Lordaria_maxlevelworld2. The
		// path overload puts the letter between them, so letter B and world4 give
		// Lordaria_maxlevelBworld4.
		PlayerPrefs.SetInt ("Lordaria_maxlevel"+_world, _maxlevel);
		
	}
	
	public static void SetMaxLevel (int _maxlevel, string _letterPath, WorldLevels _world)
	{
		PlayerPrefs.SetInt ("Lordaria_maxlevel"+_letterPath+_world, _maxlevel);
		
	}
	
	/// <summary>
	/// world1 to world3 default to 1 when nothing is stored. Every other world reports 0 until
	/// SetMaxLevel or UnlockPath stores a value for it.
	/// </summary>
	public static int GetMaxLevel (WorldLevels _world)
	{
		if(_world == WorldLevels.world1 || _world == WorldLevels.world2 || _world == WorldLevels.world3){
			if(PlayerPrefs.HasKey("Lordaria_maxlevel"+_world)){
				return PlayerPrefs.GetInt ("Lordaria_maxlevel"+_world);
			}
			else{
				return 1;
			}
		}
		else{
			
			if(PlayerPrefs.HasKey("Lordaria_maxlevel"+_world)){
				return PlayerPrefs.GetInt ("Lordaria_maxlevel"+_world);
			}
			else{
				return 0;
			}	
		}
	}
	
	
	/// <summary>
	/// For world1 to world3 the letter is ignored and the plain per-world key is read, so those
	/// worlds keep one progress value whatever the path. Later worlds read the letter-specific key
	/// and default to 0.
	/// </summary>
	public static int GetMaxLevel (string _letterPath, WorldLevels _world)
	{
		if(_world == WorldLevels.world1 || _world == WorldLevels.world2 || _world == WorldLevels.world3 ){
			if(PlayerPrefs.HasKey("Lordaria_maxlevel"+_world)){
				return PlayerPrefs.GetInt ("Lordaria_maxlevel"+_world);
			}
			else{
				return 1;
			}
		}
		else{
			
			if(PlayerPrefs.HasKey("Lordaria_maxlevel"+_letterPath+_world)){
				return PlayerPrefs.GetInt ("Lordaria_maxlevel"+_letterPath+_world);
			}
			else{
				return 0;
			}	
		}
	}


	//WOLRD COMPLETED IS ONLY FOR THE 1ST WORLD
	public static void SetWorldCompleted (int _world)
	{
		// Stores the world number as both the key suffix and the value. Only the key's presence is
		// read back.
		PlayerPrefs.SetInt ("Lordaria_world"+_world, _world);	
	}
	
	public static bool GetWorldCompleted (int _world)
	{
		if(PlayerPrefs.HasKey("Lordaria_world"+_world)){
			return true;
		}
		else{
			return false;
		}
	}



	//BOSS
	public static void SetBoss (bool _boss, int _bosstype)
	{
		PlayerPrefs.SetString ("Lordaria_boss", _boss.ToString());	
		PlayerPrefs.SetInt ("Lordaria_bosstype", _bosstype);
	}

	/// <summary>
	/// The boss type defaults to 0 when SetBoss has never run.
	/// </summary>
	public static int GetBossType ()
	{
		if(PlayerPrefs.HasKey("Lordaria_bosstype")){
			return PlayerPrefs.GetInt ("Lordaria_bosstype");
		}
		else{
			return 0;
		}
	}

	
	public static bool GetBoss ()
	{
		if(PlayerPrefs.HasKey("Lordaria_boss")){
			return bool.Parse (PlayerPrefs.GetString ("Lordaria_boss"));
		}
		else{
			return false;
		}
	}


	//TOTAL OF STARS IN LEVEL
	public static void SetStarsLevel (int _level, int _starsquant, WorldLevels _world, string _letter)
	{
		// Keeps only the best result: a lower or equal star count leaves the stored value alone.
		// With 2 stored, a new 1 changes nothing and a new 3 stores 3.
		if(_world <= WorldLevels.world5) _letter = "";
		if(_starsquant > GetStarsLevel(_level,_world,_letter)){
			PlayerPrefs.SetInt ("Lordaria_levelstars_"+_level+_world+_letter, _starsquant);
		}	
	}
	
	/// <summary>
	/// Worlds 1 to 5 read a key without the path letter, so level 4 in world2 reads
	/// Lordaria_levelstars_4world2. Later worlds append the letter, so each path keeps its own
	/// rating.
	/// </summary>
	public static int GetStarsLevel (int _level, WorldLevels _world, string _letter)
	{
		if(_world == WorldLevels.world1 || _world == WorldLevels.world2 || _world == WorldLevels.world3 || _world == WorldLevels.world4 || _world == WorldLevels.world5){
			if(PlayerPrefs.HasKey("Lordaria_levelstars_"+_level+_world)){
				return PlayerPrefs.GetInt ("Lordaria_levelstars_"+_level+_world);
			}
			else{
				return 0;
			}
		}
		else{
			if(PlayerPrefs.HasKey("Lordaria_levelstars_"+_level+_world+_letter)){
				return PlayerPrefs.GetInt ("Lordaria_levelstars_"+_level+_world+_letter);
			}
			else{
				return 0;
			}
		}
	}


	//PARTIAL OF STARS IN LEVEL STAR//

	public static void SetStarsLevelMission1 (int _level, WorldLevels _world, string _letter)
	{
		// Sets the first mission star to 1 only once. It is never raised above 1 or cleared here,
		// so each mission adds at most one star to GetTotalStarsLevel.
		if(_world <= WorldLevels.world5) _letter = "";
		if(!PlayerPrefs.HasKey("Lordaria_levelstars_mission_1_"+_level+_world+_letter)){
			PlayerPrefs.SetInt ("Lordaria_levelstars_mission_1_"+_level+_world+_letter, 1);
			
		}	
	}

	public static void SetStarsLevelMission2 (int _level, WorldLevels _world, string _letter)
	{
		if(_world <= WorldLevels.world5) _letter = "";
		if(!PlayerPrefs.HasKey("Lordaria_levelstars_mission_2_"+_level+_world+_letter)){
			PlayerPrefs.SetInt ("Lordaria_levelstars_mission_2_"+_level+_world+_letter, 1);
			
		}	
	}

	/// <summary>
	/// Uses the same world split as GetStarsLevel: worlds 1 to 5 read a letterless key, later
	/// worlds read the letter-specific one.
	/// </summary>
	public static int GetStarsLevelMission1 (int _level, WorldLevels _world, string _letter)
	{
		if(_world == WorldLevels.world1 || _world == WorldLevels.world2 || _world == WorldLevels.world3 || _world == WorldLevels.world4 || _world == WorldLevels.world5){
			if(PlayerPrefs.HasKey("Lordaria_levelstars_mission_1_"+_level+_world)){
				return PlayerPrefs.GetInt ("Lordaria_levelstars_mission_1_"+_level+_world);
			}
			else{
				return 0;
			}
		}
		else{
			if(PlayerPrefs.HasKey("Lordaria_levelstars_mission_1_"+_level+_world+_letter)){
				return PlayerPrefs.GetInt ("Lordaria_levelstars_mission_1_"+_level+_world+_letter);
			}
			else{
				return 0;
			}
		}
	}

	public static int GetStarsLevelMission2 (int _level, WorldLevels _world, string _letter)
	{
		if(_world == WorldLevels.world1 || _world == WorldLevels.world2 || _world == WorldLevels.world3 || _world == WorldLevels.world4 || _world == WorldLevels.world5){
			if(PlayerPrefs.HasKey("Lordaria_levelstars_mission_2_"+_level+_world)){
				return PlayerPrefs.GetInt ("Lordaria_levelstars_mission_2_"+_level+_world);
			}
			else{
				return 0;
			}
		}
		else{
			if(PlayerPrefs.HasKey("Lordaria_levelstars_mission_2_"+_level+_world+_letter)){
				return PlayerPrefs.GetInt ("Lordaria_levelstars_mission_2_"+_level+_world+_letter);
			}
			else{
				return 0;
			}
		}
	}

	/// <summary>
	/// Adds both mission stars to the level's rating. PlayerPrefs.GetInt returns 0 for a missing
	/// key, so no HasKey check is needed. A level rated 3 with both missions done totals 5; with
	/// only mission 2 done it totals 4.
	/// </summary>
	public static int GetTotalStarsLevel (int _level, WorldLevels _world, string _letter)
	{
		if(_world == WorldLevels.world1 || _world == WorldLevels.world2 || _world == WorldLevels.world3 || _world == WorldLevels.world4 || _world == WorldLevels.world5){
			return PlayerPrefs.GetInt ("Lordaria_levelstars_mission_1_"+_level+_world) + PlayerPrefs.GetInt ("Lordaria_levelstars_mission_2_"+_level+_world)  + PlayerPrefs.GetInt ("Lordaria_levelstars_"+_level+_world);
		}
		else{
			return PlayerPrefs.GetInt ("Lordaria_levelstars_mission_1_"+_level+_world+_letter) + PlayerPrefs.GetInt ("Lordaria_levelstars_mission_2_"+_level+_world+_letter)  + PlayerPrefs.GetInt ("Lordaria_levelstars_"+_level+_world+_letter);
		}
	}




	//******** PATH ********///
	//ACTUAL WORLD LETTER
	public static void SetActualWorldLetter (string _letter)
	{
		PlayerPrefs.SetString ("Lordaria_levelpathletter", _letter);
	}

	/// <summary>
	/// Returns an empty string, not null, when no path letter has been stored.
	/// </summary>
	public static string GetActualWorldLetter ()
	{
		if(PlayerPrefs.HasKey("Lordaria_levelpathletter")){
			return PlayerPrefs.GetString ("Lordaria_levelpathletter");
		}
		else{
			return string.Empty;
		}
	}

	//COOLDOWN
	public static void SetCooldownLevel (WorldLevels _world, int _level, string _letter, DateTime _datetime)
	{
		// Saves the time as DateTime.ToString text in the current culture. GetCooldownLevel
		// returns that raw string, or null when none was set, and leaves parsing to the caller.
		// For example world4, level 2 and letter A give the key
		// Lordaria_levelpathcooldown_world4_2_A.
		PlayerPrefs.SetString ("Lordaria_levelpathcooldown_"+_world+"_"+_level+"_"+_letter, _datetime.ToString());	
	}
	
	public static string GetCooldownLevel (WorldLevels _world, int _level, string _letter)
	{
		if(PlayerPrefs.HasKey("Lordaria_levelpathcooldown_"+_world+"_"+_level+"_"+_letter)){
			return PlayerPrefs.GetString ("Lordaria_levelpathcooldown_"+_world+"_"+_level+"_"+_letter);
		}
		else{
			return null;
		}
	}

	public static void StartCooldownLevel (WorldLevels _world, int _level, string _letter)
	{

	}

	//UNLOCK PATH
	public static void UnlockPath (string _letterPath, WorldLevels _worldToUnlock)
	{
		// Creates progress only for a path that has none, so unlocking a path that is already open
		// never resets its max level to 1.
		if(!PlayerPrefs.HasKey("Lordaria_maxlevel"+_letterPath+_worldToUnlock)){
			SetMaxLevel (1, _letterPath, _worldToUnlock);
		}
	}


	//UNLOCK PRIZES BUDDYS WORLD 04
	public static void UnlockPrizes (WorldLevels _worldToUnlock, int _levelnum, string _letter)
	{
		// Written once per world, level and letter, and the stored text is never read.
		// GetPrizeUnlocked checks only that the key exists, and ResetPrizes deletes it so the
		// check returns false again.
		if(!PlayerPrefs.HasKey("Lordaria_unlockprizes__"+_worldToUnlock+"_"+_levelnum+"_"+_letter)){
			PlayerPrefs.SetString ("Lordaria_unlockprizes__"+_worldToUnlock+"_"+_levelnum+"_"+_letter, "prize_"+_worldToUnlock+"_"+_levelnum+"_"+_letter);
		}
	}
	
	
	public static bool GetPrizeUnlocked (WorldLevels _worldToUnlock, int _levelnum, string _letter)
	{
		if(PlayerPrefs.HasKey("Lordaria_unlockprizes__"+_worldToUnlock+"_"+_levelnum+"_"+_letter)){
			return true;
		}
		else{
			return false;
		}
	}

	public static void ResetPrizes (WorldLevels _worldToUnlock, int _levelnum, string _letter)
	{
		if(PlayerPrefs.HasKey("Lordaria_unlockprizes__"+_worldToUnlock+"_"+_levelnum+"_"+_letter)){
			PlayerPrefs.DeleteKey ("Lordaria_unlockprizes__"+_worldToUnlock+"_"+_levelnum+"_"+_letter);
		}
	}


	public static void SetCooldownLevel (bool _iscooldown)
	{
		// Clears by deleting the key, because GetCooldownLevel only tests whether the key exists.
		// Writing False instead would still read back as true.
		if(_iscooldown){
			PlayerPrefs.SetString ("Lordaria_iscooldown", _iscooldown.ToString());	
		}
		else{
			PlayerPrefs.DeleteKey ("Lordaria_iscooldown");
		}
	}

	public static bool GetCooldownLevel ()
	{
		if(PlayerPrefs.HasKey("Lordaria_iscooldown")){
			return true;
		}
		else{
			return false;
		}
	}


	//COOLDOWN ZERADO
	public static void SetIsPrizedLevel (bool _isprized)
	{
		// Uses the same delete-to-clear pattern as the cooldown flag, since GetIsPrizedLevel
		// checks only for the key.
		if(_isprized){
			PlayerPrefs.SetString ("Lordaria_isprized", _isprized.ToString());	
		}
		else{
			PlayerPrefs.DeleteKey ("Lordaria_isprized");
		}
	}
	
	public static bool GetIsPrizedLevel ()
	{
		if(PlayerPrefs.HasKey("Lordaria_isprized")){
			return true;
		}
		else{
			return false;
		}
	}



	//MODO ENDLESS
	public static void SetIsEndlessMode (bool _isEndless)
	{
		// Endless mode follows the same pattern: true writes the key and false removes it.
		if(_isEndless){
			PlayerPrefs.SetString ("Lordaria_isEndless", _isEndless.ToString());	
		}
		else{
			PlayerPrefs.DeleteKey ("Lordaria_isEndless");
		}
	}
	
	public static bool GetIsEndlessMode ()
	{
		if(PlayerPrefs.HasKey("Lordaria_isEndless")){
			return true;
		}
		else{
			return false;
		}
	}



	///ABRIR SLOTS MULTIPLAYER//
	public static void SetSlotsOpens (int _slot)
	{
		PlayerPrefs.SetInt ("Lordaria_openslots", _slot);
	}
	
	/// <summary>
	/// Defaults to one open slot when nothing has been stored.
	/// </summary>
	public static int GetSlotsOpens ()
	{
		if(PlayerPrefs.HasKey("Lordaria_openslots")){
			return PlayerPrefs.GetInt ("Lordaria_openslots");
		}
		else{
			return 1;
		}
	}
	
	
	///FECHAR SLOTS MULTIPLAYER//
	public static void SetSlotsCooldown (int _slot)
	{
		PlayerPrefs.SetInt ("Lordaria_closeslots", _slot);
	}
	
	/// <summary>
	/// Also defaults to 1 when no value has been stored.
	/// </summary>
	public static int GetSlotsCooldown ()
	{
		if(PlayerPrefs.HasKey("Lordaria_closeslots")){
			return PlayerPrefs.GetInt ("Lordaria_closeslots");
		}
		else{
			return 1;
		}
	}
	
	////LASTBUDDIE
	
	public static void SetLastBuddie (string _buddie)
	{
		PlayerPrefs.SetString ("Lordaria_lastbuddieID", _buddie);
	}
	
	public static string GetLastBuddie ()
	{
		if(PlayerPrefs.HasKey("Lordaria_lastbuddieID")){
			return PlayerPrefs.GetString ("Lordaria_lastbuddieID");	
		}
		// Returns null, not an empty string, when no buddy id was saved.
		return null;
	}

	//TUTORIAL DONE

	public static void SetTutorial (string _istutorialcompleted)
	{
		PlayerPrefs.SetString ("Lordaria_tutorialcompleted", _istutorialcompleted);	
	}
	
	/// <summary>
	/// Only the key's existence is tested, so the text passed to SetTutorial does not change the
	/// result.
	/// </summary>
	public static bool GetTutorial ()
	{
		
		if(PlayerPrefs.HasKey("Lordaria_tutorialcompleted")){
			return true;
		}
		else{
			return false;
		}
	}

	//TUTORIAL CURRENT
	public static void SetTutorialIndex (int _index)
	{
		PlayerPrefs.SetInt ("Lordaria_tutorialindex", _index);	
	}

	/// <summary>
	/// The tutorial index starts at 1 on a fresh save, while the step count below starts at 0.
	/// </summary>
	public static int GetTutorialIndex ()
	{
		if(PlayerPrefs.HasKey("Lordaria_tutorialindex")){
			return PlayerPrefs.GetInt ("Lordaria_tutorialindex");
		}
		else{
			return 1;
		}
	}

	//TUTORIAL STEPS
	public static void SetTutorialSteps (int _steps)
	{
		PlayerPrefs.SetInt ("Lordaria_tutorialsteps", _steps);	
	}

	public static int GetTutorialSteps ()
	{
		if(PlayerPrefs.HasKey("Lordaria_tutorialsteps")){
			return PlayerPrefs.GetInt ("Lordaria_tutorialsteps");
		}
		else{
			return 0;
		}
	}

	//TUTORIAL TRIGGERED
	public static void SetTutoriaTriggered (int _trigger)
	{
		// Each trigger number gets its own key, so triggers are remembered independently; trigger
		// 3 writes Lordaria_tutoriatriggered3.
		PlayerPrefs.SetInt ("Lordaria_tutoriatriggered"+_trigger, _trigger);	
	}
	
	public static bool GetTutorialTriggered (int _trigger)
	{
		if(PlayerPrefs.HasKey("Lordaria_tutoriatriggered"+_trigger)){
			return true;
		}
		else{
			return false;
		}
	}



	//AUDIO MUSIC
	public static void SetAudioMusic ()
	{
		// Each call flips the setting. The key's presence means music is off, so the first call on
		// a fresh save creates it and the second deletes it. GetAudioMusic therefore returns true,
		// meaning on, for a new player.
		if(PlayerPrefs.HasKey("MusicVolume")){
			PlayerPrefs.DeleteKey ("MusicVolume");
		}
		else{
			PlayerPrefs.SetString ("MusicVolume", "music");
		}
	}

	public static bool GetAudioMusic ()
	{
		if(PlayerPrefs.HasKey("MusicVolume")){
			return false;
		}
		else{
			return true;
		}
	}
	
	//AUDIO SFX
	public static void SetAudioSFX ()
	{
		// Works the same toggle way as music: EffectsVolume being present means sound effects are
		// off.
		if(PlayerPrefs.HasKey("EffectsVolume")){
			PlayerPrefs.DeleteKey ("EffectsVolume");
		}
		else{
			PlayerPrefs.SetString ("EffectsVolume", "sfx");
		}
	}

	public static bool GetAudioSFX ()
	{
		if(PlayerPrefs.HasKey("EffectsVolume")){
			return false;
		}
		else{
			return true;
		}
	}
	
	//AUDIO VOICES
	public static void SetAudioVoices ()
	{
		// Voices use the same toggle: the key's presence means voices are off.
		if(PlayerPrefs.HasKey("VoicesVolume")){
			PlayerPrefs.DeleteKey ("VoicesVolume");
		}
		else{
			PlayerPrefs.SetString ("VoicesVolume", "voices");
		}
	}
	
	public static bool GetAudioVoices ()
	{
		if(PlayerPrefs.HasKey("VoicesVolume")){
			return false;
		}
		else{
			return true;
		}
	}


	//SET MAP POSITION
	public static void SetWorldMapPosition (int _pos)
	{
		PlayerPrefs.SetInt ("Lordaria_worldmap", _pos);	
	}

	//GET MAP POSITION
	public static int GetWorldMapPosition ()
	{
		// Returns 0 when no map position has been saved.
		if(PlayerPrefs.HasKey("Lordaria_worldmap")){
			return PlayerPrefs.GetInt ("Lordaria_worldmap");
		}
		else{
			return 0;
		}
	}

	#endregion
	
	////ENERGIA
	public static void SetEnergy (int _energy)
	{
		// Unlike the currency setters, energy is overwritten with the given total, and that same
		// total goes to the analytics key.
		SetGA ("Lordaria_GAEnergy", _energy);
		PlayerPrefs.SetInt ("Lordaria_energy", _energy);
	}

	public static int GetEnergy ()
	{
		if(PlayerPrefs.HasKey("Lordaria_energy")){
			return PlayerPrefs.GetInt ("Lordaria_energy");
		}
		else{
			return 0;
		}
	}
	
	//ENERGIA PREMIUM
	public static void SetPremiumEnergy (int _energy)
	{
		// Premium energy is a plain overwrite with no analytics copy.
		PlayerPrefs.SetInt ("Lordaria_premiumenergy", _energy);
	}
	
	public static int GetPremiumEnergy ()
	{
		if(PlayerPrefs.HasKey("Lordaria_premiumenergy")){
			return PlayerPrefs.GetInt ("Lordaria_premiumenergy");
		}
		else{
			return 0;
		}
	}
	
	///CALCULO PARA PROXIMA ENERGIA
	
	public static void SetNextEnergyBonus (DateTime _time)
	{
		// Saves the next-bonus time as current-culture DateTime text. The getter returns it
		// unparsed, or null if unset.
		PlayerPrefs.SetString ("Lordaria_nextenergybonus", _time.ToString());	
	}
	
	public static string GetNextEnergyBonus ()
	{
		if(PlayerPrefs.HasKey("Lordaria_nextenergybonus")){
			return PlayerPrefs.GetString ("Lordaria_nextenergybonus");
		}
		else{
			return null;
		}
	}
	
	/// <summary>
	/// A presence-only flag: the text passed in is never read back.
	/// </summary>
	public static void SetHasTimeEnergy (string _true)
	{
		PlayerPrefs.SetString ("Lordaria_hastimeenergy", _true);	
	}
	
	public static bool GetHasTimeEnergy ()
	{
		if(PlayerPrefs.HasKey("Lordaria_hastimeenergy")){
			return true;
		}
		else{
			return false;
		}
	}
	
	
	/// <summary>
	/// Stores the time text exactly as given, so its format is whatever the caller produced. The
	/// getter returns null when unset.
	/// </summary>
	public static void SetTimeEnergy (string _time)
	{
		PlayerPrefs.SetString ("Lordaria_timeenergy", _time);	
	}
	
	public static string GetTimeEnergy ()
	{
		if(PlayerPrefs.HasKey("Lordaria_timeenergy")){
			return PlayerPrefs.GetString ("Lordaria_timeenergy");
		}
		else{
			return null;
		}
	}


	//AREA - TANK MULTIPLAYER
	//BOOL COMPORTAMENTO MAOZINHA
	public static void SetMaozinha (string _true)
	{
		// A presence-only flag: GetHasMaozinha is true once any string has been stored.
		PlayerPrefs.SetString ("Lordaria_maozinhabau", _true);	
	}
	
	public static bool GetHasMaozinha ()
	{
		if(PlayerPrefs.HasKey("Lordaria_maozinhabau")){
			return true;
		}
		
		return false;
	}
	
	//POWER UP ACTIVE IN GAME
	public static void SetPowerupActive (int _powerupID)
	{
		// Holds the active power-up id, and the getter returns 0 when none is stored.
		PlayerPrefs.SetInt ("Lordaria_activepowerup", _powerupID);	
	}
	
	
	public static int GetPowerupActive ()
	{
		if(PlayerPrefs.HasKey("Lordaria_activepowerup")){
			return PlayerPrefs.GetInt ("Lordaria_activepowerup");
		}
		else{
			return 0;
		}
	}
	
	
	//LOAD PIECE SHARK
	public static void SetSharkPiece ()
	{
		// A presence-only flag; the stored text is never read.
		PlayerPrefs.SetString ("Lordaria_sharkpiece", "SHARKPIECE");	
	}
	
	public static bool GetSharkPiece ()
	{
		if(PlayerPrefs.HasKey("Lordaria_sharkpiece")){
			return true;
		}
		
		return false;
	}

	///POWER UP HEAL
	public static void SetPowerUpHeal (int _value)
	{
		// Adds to the stock, so lowering it takes a negative value. With 2 stored,
		// SetPowerUpHeal(-1) leaves 1.
		PlayerPrefs.SetInt ("Lordaria_powerupheal", GetPowerUpHeal () + _value);
	}
	
	
	public static int GetPowerUpHeal ()
	{
		if(PlayerPrefs.HasKey("Lordaria_powerupheal")){
			return PlayerPrefs.GetInt ("Lordaria_powerupheal");
		}
		else{
			return 0;
		}
	}

	///POWER UP PUSH
	public static void SetPowerUpSwitch (int _value)
	{
		// An additive counter, just like the heal stock.
		PlayerPrefs.SetInt ("Lordaria_powerupswitch", GetPowerUpSwitch () + _value);
	}
	
	
	public static int GetPowerUpSwitch ()
	{
		if(PlayerPrefs.HasKey("Lordaria_powerupswitch")){
			return PlayerPrefs.GetInt ("Lordaria_powerupswitch");
		}
		else{
			return 0;
		}
	}


	#region GAMEPLAY

	//// MATCHES PERFECT
	public static void SetPerfectMatches (int _match)
	{
		// From here on, gameplay counters add each argument to a running total. With 4 perfect
		// matches stored, SetPerfectMatches(2) gives 6.
		PlayerPrefs.SetInt ("Lordaria_perfectmatches", GetPerfectMatches () + _match);
	}
	
	public static int GetPerfectMatches ()
	{
		if(PlayerPrefs.HasKey("Lordaria_perfectmatches")){
			return PlayerPrefs.GetInt ("Lordaria_perfectmatches");
		}
		else{
			return 0;
		}
	}

	
	//// PLAYER TOTAL COLOR A
	public static void SetTotalMatches (int _match)
	{
		
		// Total matches accumulate the same way. ResetGameplayStats clears this counter, but
		// ResetLevelOverall does not.
		PlayerPrefs.SetInt ("Lordaria_totalmatches", GetTotalMatches () + _match);
		
	}
	
	
	
	public static int GetTotalMatches ()
	{
		if(PlayerPrefs.HasKey("Lordaria_totalmatches")){
			return PlayerPrefs.GetInt ("Lordaria_totalmatches");
		}
		else{
			return 0;
		}
	}
	
	
	
	/// <summary>
	/// The four match-tier counters below use the same additive pattern and are all cleared by
	/// ResetGameplayStats.
	/// </summary>
	public static void SetLordariaMatches (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_trengamatches", GetLordariaMatches () + _match);
	}
	
	public static int GetLordariaMatches ()
	{
		if(PlayerPrefs.HasKey("Lordaria_trengamatches")){
			return PlayerPrefs.GetInt ("Lordaria_trengamatches");
		}
		else{
			return 0;
		}
	}
	
	public static void SetSuperLordariaMatches (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_supertrengamatches", GetSuperLordariaMatches () + _match);
	}
	
	public static int GetSuperLordariaMatches ()
	{
		if(PlayerPrefs.HasKey("Lordaria_supertrengamatches")){
			return PlayerPrefs.GetInt ("Lordaria_supertrengamatches");
		}
		else{
			return 0;
		}
	}
	
	public static void SetMegaLordariaMatches (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_megatrengamatches", GetMegaLordariaMatches () + _match);
	}
	
	public static int GetMegaLordariaMatches ()
	{
		if(PlayerPrefs.HasKey("Lordaria_megatrengamatches")){
			return PlayerPrefs.GetInt ("Lordaria_megatrengamatches");
		}
		else{
			return 0;
		}
	}
	
	
	public static void SetUltraLordariaMatches (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_ultratrengamatches", GetUltraLordariaMatches () + _match);
	}
	
	public static int GetUltraLordariaMatches ()
	{
		if(PlayerPrefs.HasKey("Lordaria_ultratrengamatches")){
			return PlayerPrefs.GetInt ("Lordaria_ultratrengamatches");
		}
		else{
			return 0;
		}
	}
	
	
	//TOWER ROTATES SLICE
	public static void SetTowerRotateHover (int _match)
	{
		// Rotation and mirror use are counted under separate keys for hover and for button clicks,
		// and each counter is additive.
		PlayerPrefs.SetInt ("Lordaria_towerrotatehover", GetTowerRotateHover () + _match);
	}
	
	public static int GetTowerRotateHover ()
	{
		if(PlayerPrefs.HasKey("Lordaria_towerrotatehover")){
			return PlayerPrefs.GetInt ("Lordaria_towerrotatehover");
		}
		else{
			return 0;
		}
	}
	
	public static void SetTowerRotateBtnClick (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_towerrotatebtn", GetTowerRotateBtnClick () + _match);
	}
	
	public static int GetTowerRotateBtnClick ()
	{
		if(PlayerPrefs.HasKey("Lordaria_towerrotatebtn")){
			return PlayerPrefs.GetInt ("Lordaria_towerrotatebtn");
		}
		else{
			return 0;
		}
	}
	
	public static void SetTowerRotateSlice (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_towerrotateslice", GetTowerRotateSlice () + _match);
	}
	
	public static int GetTowerRotateSlice ()
	{
		if(PlayerPrefs.HasKey("Lordaria_towerrotateslice")){
			return PlayerPrefs.GetInt ("Lordaria_towerrotateslice");
		}
		else{
			return 0;
		}
	}
	
	//PIECE ROTATE
	public static void SetPieceRotateBtnClick (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_piecerotatebtn", GetPieceRotateBtnClick () + _match);
	}
	
	public static int GetPieceRotateBtnClick ()
	{
		if(PlayerPrefs.HasKey("Lordaria_piecerotatebtn")){
			return PlayerPrefs.GetInt ("Lordaria_piecerotatebtn");
		}
		else{
			return 0;
		}
	}
	
	public static void SetPieceRotateHover (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_piecerotatehover", GetPieceRotateHover () + _match);
	}
	
	public static int GetPieceRotateHover ()
	{
		if(PlayerPrefs.HasKey("Lordaria_piecerotatehover")){
			return PlayerPrefs.GetInt ("Lordaria_piecerotatehover");
		}
		else{
			return 0;
		}
	}
	
	//PIECE MIRROR
	public static void SetPieceMirrorHover (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_piecemirrorhover", GetPieceMirrorHover () + _match);
	}
	
	public static int GetPieceMirrorHover ()
	{
		if(PlayerPrefs.HasKey("Lordaria_piecemirrorhover")){
			return PlayerPrefs.GetInt ("Lordaria_piecemirrorhover");
		}
		else{
			return 0;
		}
	}
	
	
	public static void SetPieceMirrorBtnClick (int _match)
	{
		PlayerPrefs.SetInt ("Lordaria_piecemirrorbtn", GetPieceMirrorBtnClick () + _match);
	}
	
	public static int GetPieceMirrorBtnClick ()
	{
		if(PlayerPrefs.HasKey("Lordaria_piecemirrorbtn")){
			return PlayerPrefs.GetInt ("Lordaria_piecemirrorbtn");
		}
		else{
			return 0;
		}
	}
	
	
	//LINES BROKEN MIRROR
	public static void SetLinesBroken (int _match)
	{
		// Broken lines accumulate here and are cleared by ResetGameplayStats.
		PlayerPrefs.SetInt ("Lordaria_linesbrokens", GetLinesBroken () + _match);
	}
	
	public static int GetLinesBroken ()
	{
		if(PlayerPrefs.HasKey("Lordaria_linesbrokens")){
			return PlayerPrefs.GetInt ("Lordaria_linesbrokens");
		}
		else{
			return 0;
		}
	}
	
	
	//BLOCK WASTED
	public static void SetBlocksWasteds (int _match)
	{
		// Wasted blocks accumulate here and are cleared only by ResetLevelOverall, not by
		// ResetGameplayStats.
		PlayerPrefs.SetInt ("Lordaria_blockswasted", GetBlocksWasteds () + _match);
	}
	
	public static int GetBlocksWasteds ()
	{
		if(PlayerPrefs.HasKey("Lordaria_blockswasted")){
			return PlayerPrefs.GetInt ("Lordaria_blockswasted");
		}
		else{
			return 0;
		}
	}


	//RESET IF REPEAT LEVEL
	public static void ResetLevelOverall ()
	{
		// Clears only the perfect-match and wasted-block counts. The other gameplay counters
		// survive until ResetGameplayStats runs.
		PlayerPrefs.DeleteKey ("Lordaria_perfectmatches");
		PlayerPrefs.DeleteKey ("Lordaria_blockswasted");
		
	}

	//RESET IF CHANGE WORLD
	public static void ResetGameplayStats ()
	{
		// Deletes every gameplay counter except perfect matches and wasted blocks, which
		// ResetLevelOverall handles. A full wipe needs both calls.
		PlayerPrefs.DeleteKey ("Lordaria_totalmatches");
		PlayerPrefs.DeleteKey ("Lordaria_trengamatches");
		PlayerPrefs.DeleteKey ("Lordaria_megatrengamatches");
		PlayerPrefs.DeleteKey ("Lordaria_supertrengamatches");
		PlayerPrefs.DeleteKey ("Lordaria_ultratrengamatches");
		PlayerPrefs.DeleteKey ("Lordaria_towerrotatehover");
		PlayerPrefs.DeleteKey ("Lordaria_towerrotatebtn");
		PlayerPrefs.DeleteKey ("Lordaria_towerrotateslice");
		PlayerPrefs.DeleteKey ("Lordaria_piecerotatebtn");
		PlayerPrefs.DeleteKey ("Lordaria_piecerotatehover");
		PlayerPrefs.DeleteKey ("Lordaria_piecemirrorbtn");
		PlayerPrefs.DeleteKey ("Lordaria_piecemirrorhover");
		PlayerPrefs.DeleteKey ("Lordaria_linesbrokens");
		
	}

	#endregion

	#region BUTTONS
	//BUTTONS CLICK STATS
	public static void SetBtnClick (string _btnname)
	{
		// Click counts are stored as floats and go up by one per call. The key is the prefix plus
		// the button name, for example Lordaria_clickbtn_btnstore.
		PlayerPrefs.SetFloat ("Lordaria_clickbtn_"+_btnname, GetBtnClick (_btnname) + 1);	
	}
	
	
	public static float GetBtnClick (string _btnname)
	{
		if(PlayerPrefs.HasKey("Lordaria_clickbtn_"+_btnname)){
			return PlayerPrefs.GetFloat ("Lordaria_clickbtn_"+_btnname);
		}
		else{
			return 0;
		}
	}
	
	
	/// <summary>
	/// Deletes the counter for each BtnClickName member, looked up by its enum name. A new member
	/// needs its own line here, and clicks counted under any other string are not reset.
	/// </summary>
	public static void ResetBtnClick ()
	{
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnranking);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnstore);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btndiorama);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnoptions);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnplusenergyLVS);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnplusenergyGP);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnplusgold);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnpluspearls);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnpluskeys);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnplusmagicwand);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnbagdiorama);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnbagLVS);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnmutemusicLVS);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnmutemusicGP);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnmuteSFX);
		PlayerPrefs.DeleteKey ("Lordaria_clickbtn_"+ BtnClickName.btnterms);
	}
	
	#endregion









	////TIMER DA PROMOÇÃO
	public static void SetPromoEnergy (string _time)
	{
		// Keeps the promo time as caller-formatted text; the getter returns null when none is
		// saved.
		PlayerPrefs.SetString ("Lordaria_nextpromodate", _time);
	}
	
	public static string GetPromoEnergy ()
	{
		if(PlayerPrefs.HasKey("Lordaria_nextpromodate")){
			return PlayerPrefs.GetString ("Lordaria_nextpromodate");
		}
		else{
			return null;
		}
	}

	///ID PROMO LAST//
	public static void SetLastPromoID (int _promoid)
	{
		PlayerPrefs.SetInt ("Lordaria_lastpromoid", _promoid);
	}
	
	
	public static int GetLastPromoID ()
	{
		if(PlayerPrefs.HasKey("Lordaria_lastpromoid")){
			return PlayerPrefs.GetInt ("Lordaria_lastpromoid");
		}
		else{
			// Returns -1 when no promo id has ever been stored.
			return -1;
		}
	}

	///TIMER ADV LEVEL SELECT
	public static void SetAdvTimerLevelSelect (string _time)
	{
		PlayerPrefs.SetString ("Lordaria_nextadvlevelselectdate", _time);
	}
	
	public static string GetAdvTimerLevelSelect ()
	{
		if(PlayerPrefs.HasKey("Lordaria_nextadvlevelselectdate")){
			return PlayerPrefs.GetString ("Lordaria_nextadvlevelselectdate");
		}
		else{
			return null;
		}
	}


	///ENERGIA FREE DIARIA///
	
	public static void SetDailyFreeEnergy (int _energy)
	{
		// Accumulates instead of overwriting, so the daily free energy value grows by each amount
		// passed in.
		PlayerPrefs.SetInt ("Lordaria_dayfreeenergy", GetDailyFreeEnergy () + _energy);
	}
	
	
	public static int GetDailyFreeEnergy ()
	{
		if(PlayerPrefs.HasKey("Lordaria_dayfreeenergy")){
			return PlayerPrefs.GetInt ("Lordaria_dayfreeenergy");
		}
		else{
			return 0;
		}
	}
	
	
	///ADV TO GET MORE KEYS WEEKLY ///
	
	public static void SetAdvWeeklyKey (string _time)
	{
		// Keeps the weekly key timer as caller-formatted text; the getter returns null when unset.
		PlayerPrefs.SetString ("Lordaria_weeklykey", _time);
	}
	
	public static string GetAdvWeeklyKey ()
	{
		if(PlayerPrefs.HasKey("Lordaria_weeklykey")){
			return PlayerPrefs.GetString ("Lordaria_weeklykey");
		}
		else{
			return null;
		}
	}

	/// <summary>
	/// Adds to the current level and caps it at 10. Level 8 plus 3 would be 11 and stores 10, and
	/// level 5 plus 2 stores 7. Only the upper bound is checked.
	/// </summary>
	public static void SetBuddyLevel (string _id, int _level)
	{
		if (GetBuddyLevel (_id) + _level > 10) 
		{
			PlayerPrefs.SetInt (_id + "_level", 10);	
		}
		else{
			PlayerPrefs.SetInt (_id + "_level", GetBuddyLevel (_id) + _level);
		}
	}

	/// <summary>
	/// The level key is the buddy id plus _level. A buddy that was never upgraded counts as level
	/// 1, and that level also picks the tank-points row when the buddy is first acquired.
	/// </summary>
	public static int GetBuddyLevel (string _id)
	{
		if(PlayerPrefs.HasKey(_id+"_level")){
			return PlayerPrefs.GetInt (_id+"_level");
		}
		else{
			return 1;
		}
	}

	///FACEBOOK
	public static void SetFacebook (string _true)
	{
		// A presence-only flag: any stored string makes GetFacebook return true.
		PlayerPrefs.SetString ("Lordaria_facebook", _true);	
	}
	
	public static bool GetFacebook ()
	{
		if(PlayerPrefs.HasKey("Lordaria_facebook")){
			return true;
		}
		else{
			return false;
		}
	}

	///GPLOGIN
	public static void SetGPLogin (string _true)
	{
		// Logs the value being stored to the Unity console.
		Debug.Log ("SETTING GPLOGIN: " + _true);
		PlayerPrefs.SetString ("Lordaria_GPLogin", _true);	
	}
	
	/// <summary>
	/// Treats a missing key as logged in. Once a value is stored, only text equal to true, ignoring
	/// case, returns true, so storing any other text turns it off.
	/// </summary>
	public static bool GetGPLogin ()
	{
		if(PlayerPrefs.HasKey("Lordaria_GPLogin"))
		{
			if(PlayerPrefs.GetString ("Lordaria_GPLogin").ToLower() == "true")
			{
				Debug.Log ("GETTING GPLOGIN: true");
				return true;
			}
			
			Debug.Log ("GETTING GPLOGIN: false");
			return false;
		}
		else{
			return true;
		}
	}

	//LOAD SET
	public static void SetCutscene (string _true)
	{
		// A presence-only flag for the cutscene.
		PlayerPrefs.SetString ("Lordaria_cutscene", _true);	
	}
	
	public static bool GetCutscene ()
	{
		if(PlayerPrefs.HasKey("Lordaria_cutscene")){
			return true;
		}
		else{
			return false;
		}
	}
	

	#region EVOLUTIONS

	//TEMPO DA EVOLUÇÃO
	public static void SetBuddyEvolutionTimer (string _buddyID, string _time)
	{
		// Keeps one timer string per buddy id; the getter returns null when that buddy has none.
		PlayerPrefs.SetString ("Lordaria_evolution_"+_buddyID, _time);
	}
	
	public static string GetBuddyEvolutionTimer (string _buddyID)
	{
		if(PlayerPrefs.HasKey("Lordaria_evolution_"+_buddyID)){
			return PlayerPrefs.GetString ("Lordaria_evolution_"+_buddyID);
		}
		else{
			return null;
		}
		
	}
	
	
	//PONTOS DO TANQUE
	public static void SetBuddiesTankPoints (float _points)
	{
		// Each call adds the points to the running total, which starts at 0. SetMyBuddies calls
		// this once for each newly owned buddy.
		PlayerPrefs.SetFloat ("Lordaria_buddiestankspoints", _points + GetBuddiesTankPoints());	
	}
	
	public static float GetBuddiesTankPoints ()
	{
		if(PlayerPrefs.HasKey("Lordaria_buddiestankspoints")){
			return PlayerPrefs.GetFloat ("Lordaria_buddiestankspoints");
		}
		else{
			return 0;
		}
	}

	#endregion

	#region BUDDY TANK COUNTERS
	////INTERFACE EVOLUTION ENERGY

	public static void SetTankTimerEnergy (string _time)
	{
		// Each of the three tank timers has its own key, stores caller-formatted text and returns
		// null until set.
		PlayerPrefs.SetString ("Lordaria_tanks_energy_timer", _time);	
	}
	
	public static string GetTankTimerEnergy ()
	{
		if(PlayerPrefs.HasKey("Lordaria_tanks_energy_timer")){
			return PlayerPrefs.GetString ("Lordaria_tanks_energy_timer");
		}
		else{
			return null;
		}
	}
	
	////INTERFACE EVOLUTION GOLD
	
	public static void SetTankTimerGold (string _time)
	{
		PlayerPrefs.SetString ("Lordaria_tanks_gold_timer", _time);	
	}
	
	public static string GetTankTimerGold ()
	{
		if(PlayerPrefs.HasKey("Lordaria_tanks_gold_timer")){
			return PlayerPrefs.GetString ("Lordaria_tanks_gold_timer");
		}
		else{
			return null;
		}
	}
	
	////INTERFACE EVOLUTION PEARL
	
	public static void SetTankTimerPearl (string _time)
	{
		PlayerPrefs.SetString ("Lordaria_tanks_pearl_timer", _time);	
	}
	
	public static string GetTankTimerPearl ()
	{
		if(PlayerPrefs.HasKey("Lordaria_tanks_pearl_timer")){
			return PlayerPrefs.GetString ("Lordaria_tanks_pearl_timer");
		}
		else{
			return null;
		}
	}

	/// <summary>
	/// Keeps the loading screen name as given; the getter returns null when unset.
	/// </summary>
	public static void SetLoadingScreenName (string _name)
	{
		PlayerPrefs.SetString ("Lordaria_loadingScreen", _name);	
	}
	
	public static string GetLoadingScreenName ()
	{
		if(PlayerPrefs.HasKey("Lordaria_loadingScreen")){
			return PlayerPrefs.GetString ("Lordaria_loadingScreen");
		}
		else{
			return null;
		}
	}

	#endregion

	#region PLAYER STATS AND ACHIEVEMENTS
	////SCORE
	public static void SetScoreEver (int _match)
	{
		// The ranking score adds up every amount passed in, starting from 0.
		PlayerPrefs.SetInt ("Lordaria_rankingscore", GetScoreEver () + _match);
		
	}
	
	public static int GetScoreEver ()
	{
		if(PlayerPrefs.HasKey("Lordaria_rankingscore")){
			return PlayerPrefs.GetInt ("Lordaria_rankingscore");
		}
		else{
			return 0;
		}
	}

	//ACHIEVEMENT 1 //PERFECT MATCH
	public static void SetAchievPerfectMatches (int _match)
	{
		// Tracks perfect-match progress for the achievement under its own key, separate from
		// Lordaria_perfectmatches, and ResetLevelOverall does not clear it.
		PlayerPrefs.SetInt ("Lordaria_achiev_lordaria", GetAchievPerfectMatches () + _match);
	}
	
	public static int GetAchievPerfectMatches ()
	{
		if(PlayerPrefs.HasKey("Lordaria_achiev_lordaria")){
			return PlayerPrefs.GetInt ("Lordaria_achiev_lordaria");
		}
		else{
			return 0;
		}
	}
	
	
	//ACHIEVEMENTS COMPLETED
	public static void SetAchievCompleted (AchievmentsIDS _id)
	{
		// Uses one key per achievement, named after the enum member, and only the key's presence
		// is checked.
		PlayerPrefs.SetString ("Lordaria_achiev_completed"+_id.ToString(), "_true");	
	}
	
	public static bool GetAchievCompleted (AchievmentsIDS _id)
	{
		if(PlayerPrefs.HasKey("Lordaria_achiev_completed"+_id.ToString())){
			return true;
		}
		else{
			return false;
		}
	}
	#endregion

	///PLAYERID
	public static void SetPlayerID (string _name)
	{
		// The getter returns null when no player id has been saved.
		PlayerPrefs.SetString ("Lordaria_playerID", _name);	
	}
	
	public static string GetPlayerID ()
	{
		if(PlayerPrefs.HasKey("Lordaria_playerID")){
			return PlayerPrefs.GetString ("Lordaria_playerID");
		}
		else{
			return null;
		}
	}
	
	////VERSION
	public static void SetVersion (string _version)
	{
		// The getter returns null when no version has been saved.
		PlayerPrefs.SetString ("Lordaria_version", _version);
	}
	
	public static string GetVersion ()
	{
		if(PlayerPrefs.HasKey("Lordaria_version")){
			return PlayerPrefs.GetString ("Lordaria_version");
		}
		else{
			return null;
		}
	}

	//BETA PRIZE 2
	public static void SetBetaTesterPrize (string _isbeta)
	{
		// A presence-only flag: any stored string counts as the prize having been given.
		PlayerPrefs.SetString ("Lordaria_beta2prize", _isbeta);	
	}
	
	public static bool GetBetaTesterPrize ()
	{
		if(PlayerPrefs.HasKey("Lordaria_beta2prize")){
			return true;
		}
		else{
			return false;
		}
	}

	#region NOTIFICATIONS
	//// PUSH
	public static void SetPush ()
	{
		// SetPush writes the key and DeletePush removes it; GetPush only checks whether it exists.
		PlayerPrefs.SetString ("Lordaria_push", "true");
	}
	
	public static bool GetPush ()
	{
		if(PlayerPrefs.HasKey("Lordaria_push")){
			return true;
		}
		else{
			return false;
		}
	}
	
	public static void DeletePush ()
	{
		PlayerPrefs.DeleteKey ("Lordaria_push");	
	}




	///NOTIFICATION SPECIAL///
	
	public static void SetDailyGold ()
	{
		PlayerPrefs.SetString ("Lordaria_pushDailyGold", "true");	
	}
	
	public static bool GetDailyGold ()
	{
		if(PlayerPrefs.HasKey("Lordaria_pushDailyGold")){
			return true;
		}
		else{
			return false;
		}
	}
	
	public static void SetDailyPearl ()
	{
		PlayerPrefs.SetString ("Lordaria_pushDailyPearl", "true");	
	}
	
	public static bool GetDailyPealr ()
	{
		if(PlayerPrefs.HasKey("Lordaria_pushDailyPearl")){
			return true;
		}
		else{
			return false;
		}
	}
	
	/// <summary>
	/// Clears both daily push flags at once, so GetDailyGold and GetDailyPealr return false
	/// afterwards.
	/// </summary>
	public static void ResetDailys ()
	{
		PlayerPrefs.DeleteKey ("Lordaria_pushDailyGold");
		PlayerPrefs.DeleteKey ("Lordaria_pushDailyPearl");
	}

	///LAST AVALIABLE DAY
	public static void SetLastDay (DateTime date)
	{
		PlayerPrefs.SetString ("Lordaria_lastday", date.ToString());
	}
	
	/// <summary>
	/// Round-trips the date through DateTime.ToString and DateTime.Parse, both using the current
	/// culture. With nothing stored it returns the current time. DateTime.Parse throws
	/// FormatException if the stored text cannot be parsed.
	/// </summary>
	public static DateTime GetLastDay ()
	{
		if(PlayerPrefs.HasKey("Lordaria_lastday"))
		{
			return DateTime.Parse (PlayerPrefs.GetString ("Lordaria_lastday"));
		}
		else{
			return DateTime.Now;
		}
	}


	///SPECIALS NEXT COOLDOWN MORE BOUNTY

	public static void SetLastSpecialCooldown (DateTime date)
	{
		// Saved as current-culture DateTime text; the getter returns the raw string or null.
		PlayerPrefs.SetString ("Lordaria_specialNextCooldown", date.ToString());
	}
	
	public static string GetLastSpecialCooldown ()
	{
		if(PlayerPrefs.HasKey("Lordaria_specialNextCooldown"))
		{
			return PlayerPrefs.GetString ("Lordaria_specialNextCooldown");
		}
		else{
			return null;
		}
	}


	///NOTIFICATION AVAILABLE - 7 DAYS
	
	public static void Set7daysover (DateTime date)
	{
		// Saved as current-culture DateTime text; the getter returns the raw string or null when
		// never set.
		PlayerPrefs.SetString ("Lordaria_7days", date.ToString());
	}
	
	public static string Get7daysover ()
	{
		if(PlayerPrefs.HasKey("Lordaria_7days"))
		{
			return PlayerPrefs.GetString ("Lordaria_7days");
		}
		else{
			return null;
		}
	}
	
	/// <summary>
	/// Saved the same way as the other notification dates, as current-culture text read back
	/// unparsed.
	/// </summary>
	public static void SetPushTankTimer (DateTime date)
	{
		PlayerPrefs.SetString ("Lordaria_pushTankTimer", date.ToString());
	}
	
	public static string GetPushTankTimer ()
	{
		if(PlayerPrefs.HasKey("Lordaria_pushTankTimer"))
		{
			return PlayerPrefs.GetString ("Lordaria_pushTankTimer");
		}
		else{
			return null;
		}
	}

	#endregion

	#region GA RESOURCES
	///GAMEANALYTICS///
	
	public static void SetGA (string _gavalue, int _value)
	{
		// Overwrites with the latest value. The currency setters pass their amount added, while
		// the piece and energy setters pass their new total.
		PlayerPrefs.SetInt (_gavalue, _value);
	}
	
	/// <summary>
	/// Returns 0 for any analytics key that was never written or was deleted by ResetGA.
	/// </summary>
	public static int GetGA (string _gavalue)
	{
		
		if(PlayerPrefs.HasKey(_gavalue))
		{
			
			return PlayerPrefs.GetInt (_gavalue);
			
		}
		else{
			return 0;
		}
	}
	



	/// <summary>
	/// Removes all seven analytics copies written by the inventory and energy setters.
	/// </summary>
	public static void ResetGA ()
	{
		//VALUES
		PlayerPrefs.DeleteKey ("Lordaria_GAGold");
		PlayerPrefs.DeleteKey ("Lordaria_GAPearl");
		PlayerPrefs.DeleteKey ("Lordaria_GAMagicWand");
		PlayerPrefs.DeleteKey ("Lordaria_GANRune");
		PlayerPrefs.DeleteKey ("Lordaria_GARRune");
		PlayerPrefs.DeleteKey ("Lordaria_GAEnergy");
		PlayerPrefs.DeleteKey ("Lordaria_GAKey");
	}

	/// <summary>
	/// Sets the counter to 0 instead of deleting it; GetCanAD reads 0 either way. SetCanAD adds one
	/// per call, so three calls after a reset give 3.
	/// </summary>
	public static void ResetCanAD ()
	{
		PlayerPrefs.SetInt ("Lordaria_canAD", 0);
	}
	
	public static void SetCanAD ()
	{
		PlayerPrefs.SetInt ("Lordaria_canAD", GetCanAD() + 1);
	}
	
	public static int GetCanAD ()
	{
		if(PlayerPrefs.HasKey("Lordaria_canAD")){
			return PlayerPrefs.GetInt ("Lordaria_canAD");
		}
		else{
			return 0;
		}
	}


	#endregion

	///LAST AVALIABLE DAY
	
	public static void SetDailyYesterday (DateTime date)
	{
		// Saved as current-culture DateTime text; the getter returns it raw, or null when unset.
		PlayerPrefs.SetString ("Lordaria_dailyYesterday", date.ToString());
	}
	
	public static string GetDailyYesterday ()
	{
		if(PlayerPrefs.HasKey("Lordaria_dailyYesterday"))
		{
			return PlayerPrefs.GetString ("Lordaria_dailyYesterday");
		}
		else{
			return null;
		}
	}
	
	/// <summary>
	/// Adds one per call; ResetDailyCount sets it back to 0.
	/// </summary>
	public static void SetDailyCount ()
	{
		PlayerPrefs.SetInt ("Lordaria_dailyCount", GetDailyCount() + 1);
	}
	
	public static int GetDailyCount ()
	{
		if(PlayerPrefs.HasKey("Lordaria_dailyCount")){
			return PlayerPrefs.GetInt ("Lordaria_dailyCount");
		}
		else{
			return 0;
		}
	}
	
	public static void ResetDailyCount ()
	{
		PlayerPrefs.SetInt ("Lordaria_dailyCount", 0);
	}


	#region STAGES PRIZES
	///END OF STAGES - PRIZE///
	
	public static void SetEndStagePrize ()
	{
		// A presence-only flag that nothing in this class ever clears.
		PlayerPrefs.SetString ("Lordaria_endStages", "end");
	}

	public static bool GetEndStagePrize ()
	{
		if(PlayerPrefs.HasKey("Lordaria_endStages"))
		{
			return true;
		}
		else{
			return false;
		}
	}

	///END OF STARS - PRIZE///
	
	public static void SetEndStarsPrize ()
	{
		// Works the same as the stages prize flag: once set, it is never cleared here.
		PlayerPrefs.SetString ("Lordaria_endStars", "end");
	}
	
	public static bool GetEndStarsPrize ()
	{
		if(PlayerPrefs.HasKey("Lordaria_endStars"))
		{
			return true;
		}
		else{
			return false;
		}
	}
	#endregion
}



/// <summary>
/// Member names become key suffixes through string concatenation in ResetBtnClick, so renaming a
/// member changes which key it clears.
/// </summary>
public enum BtnClickName
{
	btnranking,
	btnstore,
	btndiorama,
	btnoptions,
	btnplusenergyGP,
	btnplusenergyLVS,
	btnplusgold,
	btnpluspearls,
	btnpluskeys,
	btnplusmagicwand,
	btnbagdiorama,
	btnbagLVS,
	btnmutemusicLVS,
	btnmutemusicGP,
	btnmuteSFX,
	btnterms
}
