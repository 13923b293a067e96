/*
 * Runs one level of the puzzle game as a Unity component. It caches the scene's gameplay
 * components, starts the level (sometimes after a party screen), turns placements into score and
 * combo bonuses, and closes the level through Victory or Defeat. Both endings set gamecontrol to
 * end, so a second call returns early, and both send GameAnalytics events. A win also pays gold,
 * raises saved level limits, stores stars, uploads the score and sets chest cooldowns. The
 * gamecontrol field is the shared state: Update, the store, pause and piece spawning all read or
 * write it, and scene changes go through the fade, sometimes after a DatabaseAcess request.
 */
using UnityEngine;
using System.Collections;
using System;
using Facebook.Unity;

public class GameManager : MonoBehaviour
{
	
	/// <summary>
	/// Current phase of play. Awake sets pregame, and the methods here move it to choicepiece,
	/// pause or end. Update also reacts to play and downpiece.
	/// </summary>
	public GameController gamecontrol;
	[HideInInspector]
	public float score;
	[HideInInspector]
	public bool iswin, isSecondChance;
	[HideInInspector]
	public int combovalue, extraGoldBuddy;
	/// <summary>
	/// Base combo bonus that every tier in Score adds. For example, a spree of 3 gives 120 + 120 =
	/// 240 points.
	/// </summary>
	private int scoretrenga = 120;
	private TowerConstruct tower;
	private PieceManager piecemanager;
	private UI_manager uimanager;
	private CurrentWindowManager winManager;
	private CameraLordaria cameratrenga;
	private PlayerStatsLordaria playerstats;
	private PowerUps powerups;
	private Boss boss;
	private Combo combo;
	private Missions mission;
	private Inventory inventory;
	private Dialogues dialogue;
	private Fade fade;
	private Loot loot;
	private GPAchievmentsManager achievmentmanager;
	/// <summary>
	/// These hold only the time of day (hours, minutes, seconds), taken when play starts and ends.
	/// AnalticsEndGame turns their difference into seconds and wraps it across midnight.
	/// </summary>
	private TimeSpan _starttime,_endtime;
	/// <summary>
	/// Global level number across worlds 1-3, set in Start with the same offsets as Victory (world2
	/// adds 21, world3 adds 38). It forms the three-digit part of analytics event names.
	/// </summary>
	private int _actuallevel;
	/// <summary>
	/// tutorialspawn stays true until the first SpawnPiece finishes. While it is true in the first
	/// tutorial, that first piece is sorted by StartPosTower instead.
	/// </summary>
	private bool tutorialspawn = true, _letterLevel;
	public bool tutoriallosehp = true; 
	public GameObject prefabboss;
	public Transform bosstransform;
	public GameObject resultwindowcontainer;
	public GameObject PartyUI;
	public GameObject storePanel;
	/// <summary>
	/// Counts ultra combos (spree 4 or more) in a row. Score resets it on a combo miss and reports
	/// it to the missions at spree 5 or more.
	/// </summary>
	private int ultratrengasequence;
	/// <summary>
	/// Set by Pause. Resume does not read it.
	/// </summary>
	private GameController lastgamecontrol;

	/// <summary>
	/// Caches the scene's gameplay components once, so the getters and handlers can use them
	/// without searching again. On boss levels the boss prefab is instantiated under bosstransform
	/// before the Boss lookup, which is why that lookup comes last. Passing false to SetParent
	/// keeps the prefab's local layout inside the parent.
	/// </summary>
	void Awake ()
	{
		// Starting in pregame keeps Update's Escape handling and ShowStore inactive until
		// StartStuffs or SpawnPiece sets choicepiece.
		gamecontrol = GameController.pregame;
		playerstats = FindObjectOfType<PlayerStatsLordaria>();
		tower = FindObjectOfType<TowerConstruct>();
		piecemanager = FindObjectOfType<PieceManager>();
		uimanager = FindObjectOfType<UI_manager>();
		winManager = FindObjectOfType<CurrentWindowManager>();
		cameratrenga = FindObjectOfType<CameraLordaria>();
		powerups = FindObjectOfType<PowerUps>();
		combo = FindObjectOfType<Combo>();
		mission = FindObjectOfType<Missions>();
		dialogue = FindObjectOfType<Dialogues>();
		fade = FindObjectOfType <Fade>();
		loot = FindObjectOfType<Loot>();
		achievmentmanager =FindObjectOfType<GPAchievmentsManager>();
		inventory = FindObjectOfType<Inventory>();
		if(SaveLoadLordaria.GetBoss()) {
			GameObject goboss = Instantiate(prefabboss);
			goboss.transform.SetParent(bosstransform,false);
		}
		boss = FindObjectOfType<Boss>();

	}
	
	// Use this for initialization
	void Start ()
	{
		// The saved world name is parsed back to WorldLevels, so it must match an enum member
		// exactly or Enum.Parse throws. Worlds 1-3 use global numbering: world2 level 3 becomes 24
		// and world3 level 3 becomes 41. Other worlds keep the in-world number.
		WorldLevels _world = (WorldLevels)Enum.Parse(typeof(WorldLevels),SaveLoadLordaria.GetActualWorldLevelW());
		switch(_world) {
		    case WorldLevels.world1:
		    _actuallevel = SaveLoadLordaria.GetActualWorldLevel();
		    break;

		    case WorldLevels.world2:
		    _actuallevel = SaveLoadLordaria.GetActualWorldLevel()+21;
		   	break;

		   	case WorldLevels.world3:
		   	_actuallevel = SaveLoadLordaria.GetActualWorldLevel()+38;
		   	break;

		   	case WorldLevels.world4:
		   	_actuallevel = SaveLoadLordaria.GetActualWorldLevel();
		   	break;

		   	case WorldLevels.world5:
		   	_actuallevel = SaveLoadLordaria.GetActualWorldLevel();
		   	break;

		default:
			_actuallevel = SaveLoadLordaria.GetActualWorldLevel();
			break;
		
		}
		// Music restarts only when the gameplay track is not already playing, so replaying a level
		// does not cut it off.
		if(!AudioController.IsPlaying("lordaria_gameplay_1")) {
			AudioController.StopAll();
			AudioSFX.instance.PlayMusicBgm(_world,false);
		}
		
		// If the Buddleg buddy is not owned, the party screen is destroyed and StartGame runs by
		// itself after 1.5 s. Otherwise the party screen is shown and this method does not start
		// the game. Both branches apply the same ownership check, so early world1 levels behave
		// like every other level.
		bool _unlockedbuddie = true;
		if (SaveLoadLordaria.GetActualWorldLevel() < 6 && SaveLoadLordaria.GetActualWorldLevelW() == WorldLevels.world1.ToString())
		{
			if (!SaveLoadLordaria.GetMyBuddies((int)BuddiesIDS.Buddleg, 1)) _unlockedbuddie = false;
			if(_unlockedbuddie) PartyUI.SetActive(true);
			else {
				Destroy(PartyUI);
				Invoke("StartGame", 1.5f);
			}
		}
		else
		{
			if (!SaveLoadLordaria.GetMyBuddies((int)BuddiesIDS.Buddleg, 1)) {
				Destroy(PartyUI);
				Invoke("StartGame",1.5f);
			}
			else PartyUI.SetActive(true);
		}
	}
	/// <summary>
	/// Public entry point for play. It shows the level banner and starts play two seconds later
	/// through ShowLevel.
	/// </summary>
	public void StartGame (){
		StartCoroutine(ShowLevel());
	}
	/// <summary>
	/// Starts actual play after the banner. On a boss level the tower's turn is switched off and
	/// the boss moves first; otherwise a piece is spawned. It also stamps the start time that
	/// AnalticsEndGame subtracts from the end time.
	/// </summary>
	void StartStuffs() {
		
		if(!SaveLoadLordaria.GetBoss()) ChoicePiece();
		else {
			GetTower().SetTurn(false);
			GetBoss().BossTurn();
		}
		// Only the time of day is kept, so a run that passes midnight is handled by the modulo in
		// AnalticsEndGame.
		_starttime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
		StartCoroutine(tower.EnableTowerAnimation());
		uimanager.StartUI();
		// _letterLevel is true only for the five adjacency worlds. Their table rows are keyed by
		// letter plus level number.
		WorldLevels _world = (WorldLevels)Enum.Parse(typeof(WorldLevels),SaveLoadLordaria.GetActualWorldLevelW());
		_letterLevel = false;
		switch(_world) {
		    case WorldLevels.worldAdjacency1:
		    _letterLevel = true;
		    break;

		    case WorldLevels.worldAdjacency2:
		    _letterLevel = true;
		   	break;

		   	case WorldLevels.worldAdjacency3:
		   	_letterLevel = true;
		   	break;

		   	case WorldLevels.worldAdjacency4:
		   	_letterLevel = true;
		   	break;

		   	case WorldLevels.worldAdjacency5:
		   	_letterLevel = true;
		   	break;

		default:
			_letterLevel = false;
			break;
		
		}
		Debug.Log("TutIndex: "+SaveLoadLordaria.GetTutorialIndex()+" _world: "+_world+" Actual: "+SaveLoadLordaria.GetActualWorldLevel());
		// At most one tutorial tip runs per start. In the first tutorial (world1 level 1, tutorial
		// index 1), the state is forced to choicepiece and StartPosTower sorts the first piece,
		// because SpawnPiece skips sorting on that first spawn.
		if(SaveLoadLordaria.GetTutorialIndex() == 1 && _world == WorldLevels.world1 && SaveLoadLordaria.GetActualWorldLevel() == 1) {
			gamecontrol = GameController.choicepiece;
			dialogue.CommandsTips(Tutorials.match);
			StartCoroutine(StartPosTower());
		}
		else if(_world == WorldLevels.world1 && SaveLoadLordaria.GetActualWorldLevel() == 3) {
			dialogue.CommandsTips(Tutorials.error);
		}
		else if(_world == WorldLevels.world1 && SaveLoadLordaria.GetActualWorldLevel() == 5) {
			dialogue.CommandsTips(Tutorials.playalone);
		}
		else if(!SaveLoadLordaria.GetTutorialTriggered((int)WorldsIDS.world1) && SaveLoadLordaria.GetActualWorldLevel() == 9) {
			SaveLoadLordaria.SetTutoriaTriggered((int)WorldsIDS.world1);
			dialogue.CommandsTips(Tutorials.greenblock);
			Feedbackfx feedback = FindObjectOfType<Feedbackfx>();
			feedback.CallFX("thinblock");

		}
		else if(_world == WorldLevels.world2 && !SaveLoadLordaria.GetTutorialTriggered((int)WorldsIDS.world2) && SaveLoadLordaria.GetActualWorldLevel() == 1) {
			SaveLoadLordaria.SetTutoriaTriggered((int)WorldsIDS.world2);
			dialogue.CommandsTips(Tutorials.bombblock);
			Feedbackfx feedback = FindObjectOfType<Feedbackfx>();
			feedback.CallFX("bombblock");
		}
		// A buddy whose power-up is limpeza or explosao gets its power-up count set at the start
		// of every level.
		if(PlayerStatsLordaria.instance.GetBuddie() != null && PlayerStatsLordaria.instance.GetBuddie().buddieID != null) {
			if(PlayerStatsLordaria.instance.GetBuddie().powerupID == (int)Powerups.limpeza ||
				PlayerStatsLordaria.instance.GetBuddie().powerupID == (int)Powerups.explosao)
				powerups.SetBuddyPowerUpCount();
		}
	}
	/// <summary>
	/// Sorts the first tutorial piece 0.6 s after play starts. In that tutorial this is the only
	/// sort for the first spawn.
	/// </summary>
	IEnumerator StartPosTower() {
		yield return new WaitForSeconds(0.6f);
		GetPieceManager().SortPiece();
	}
	/// <summary>
	/// StartStuffs runs only after the banner has been up for two seconds.
	/// </summary>
	IEnumerator ShowLevel() {
		uimanager.ShowLevel();
		yield return new WaitForSeconds(2);
		StartStuffs();
	}
	/// <summary>
	/// The store opens only while a piece is being chosen. Switching to pause makes Escape call
	/// Resume instead of closing windows.
	/// </summary>
	public void ShowStore() {
		if(gamecontrol == GameController.choicepiece) {
			gamecontrol = GameController.pause;
			storePanel.SetActive(true);
		}
	}
	/// <summary>
	/// Sets choicepiece whatever the current state is. It does not change storePanel's visibility.
	/// </summary>
	public void CloseStore() {
		
		gamecontrol = GameController.choicepiece;
	}
	/// <summary>
	/// The piece appears after the one-second wait inside SpawnPiece.
	/// </summary>
	public void ChoicePiece() {
		StartCoroutine(SpawnPiece());
	}
	
	/// <summary>
	/// Adds points for one placement. Base points are added at once. If the combo grants a bonus,
	/// the spree count picks a tier: 5 or more gives 480 + 120 = 600, 4 gives 370, 3 gives 240, 2
	/// gives 200, and anything lower gives 120. That bonus is stored in combovalue and added 1.5 s
	/// later by DelayScoreBonus. Line scores go through DelayLineScoreBonus instead.
	/// </summary>
	public void Score(int _score, bool _lines){
		if(!_lines) {
			if(combo.GetScoreBonus()) {
				// A spree of 5 or more also counts as an ultra combo, extends ultratrengasequence
				// and reports the streak length to the missions.
				if(combo.GetTrengaspree() >= 5) {
					ultratrengasequence ++;
					combovalue = 480 + scoretrenga;
					mission.SetUltraTrengas();
					mission.SetUltraLordariaSpree(ultratrengasequence);
					AudioSFX.instance.UltraLordariaRepeat();
					if(PlayerStatsLordaria.instance.GetBuddie() != null) AudioSFX.instance.BuddieUltraLordariaStreak(PlayerStatsLordaria.instance.GetBuddie().powerupID,SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
				}
				else if(combo.GetTrengaspree() >= 4 && combo.GetTrengaspree() <5) {
					combovalue = 250 + scoretrenga;
					mission.SetUltraTrengas();
					AudioSFX.instance.UltraLordaria();
					if(PlayerStatsLordaria.instance.GetBuddie() != null) AudioSFX.instance.BuddieUltraLordaria(PlayerStatsLordaria.instance.GetBuddie().powerupID,SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
					ultratrengasequence++;
				}
				else if(combo.GetTrengaspree() < 4 && combo.GetTrengaspree() >= 3) {
					combovalue = 120 + scoretrenga;
					AudioSFX.instance.MegaLordaria();
					if(PlayerStatsLordaria.instance.GetBuddie() != null) AudioSFX.instance.BuddieMegaLordaria(PlayerStatsLordaria.instance.GetBuddie().powerupID,SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
				}
				else if(combo.GetTrengaspree() < 3 && combo.GetTrengaspree() >= 2) {
					combovalue = 80 + scoretrenga;
					AudioSFX.instance.SuperLordaria();
					if(PlayerStatsLordaria.instance.GetBuddie() != null) AudioSFX.instance.BuddieSuperLordaria(PlayerStatsLordaria.instance.GetBuddie().powerupID,SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
				}
				else {
					combovalue = scoretrenga;
					AudioSFX.instance.Lordaria();
					if(PlayerStatsLordaria.instance.GetBuddie() != null) AudioSFX.instance.BuddieLordaria(PlayerStatsLordaria.instance.GetBuddie().powerupID,SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
				}
				score += _score;
				StartCoroutine(DelayScoreBonus());
			}
			else {
				// A placement without a combo bonus ends any ultra streak.
				ultratrengasequence = 0;
				score += _score;
				AudioSFX.instance.ComboMiss();
				
			}
		}
		else {
			// StartCoroutine runs DelayLineScoreBonus up to its first yield immediately. The line
			// points are therefore already in score when the next line displays it.
			StartCoroutine(DelayLineScoreBonus(_score));
		}
		// Shows the score without any pending combo bonus. DelayScoreBonus refreshes the display
		// when the bonus lands.
		uimanager.SetScore(score.ToString());
	}
	/// <summary>
	/// Adds the line points at once and shows the total again after 1.5 s, which picks up anything
	/// scored in between.
	/// </summary>
	IEnumerator DelayLineScoreBonus(int _score) {
		score += _score;
		yield return new WaitForSeconds(1.5f);
		uimanager.SetScore(score.ToString());
	}
	/// <summary>
	/// Plays the combo effect, then adds combovalue after 1.5 s. The field is read when the wait
	/// ends, so a later combo inside that window changes the amount this call adds.
	/// </summary>
	IEnumerator DelayScoreBonus() {
		combo.ComboFX();
		yield return new WaitForSeconds(1.5f);
		score += combovalue;
		uimanager.SetScore(score.ToString());
	}
	/// <summary>
	/// Remembers the current state, switches to pause so spawning and Escape treat the game as
	/// paused, and shows the pause popup.
	/// </summary>
	public void Pause(){
		lastgamecontrol = gamecontrol;
		gamecontrol = GameController.pause;
		uimanager.pausePopup_GO.SetActive(true);
	}
	/// <summary>
	/// Always returns to choicepiece and hides the pause popup.
	/// </summary>
	public void Resume(){
		gamecontrol = GameController.choicepiece;
		AudioSFX.instance.Click1();
		uimanager.pausePopup_GO.SetActive(false);
	}
	/// <summary>
	/// Uploads the level score through DatabaseAcess. The world code is the last character of the
	/// world name. For adjacency worlds (names longer than 7 characters) it also adds 100 plus the
	/// letter's position in the alphabet. For example, world2 gives 2, and worldAdjacency1 with
	/// letter B gives 1 + 100 + 2 = 103.
	/// </summary>
	void SetScoreToBD(){
			int _world = int.Parse(SaveLoadLordaria.GetActualWorldLevelW().Substring(SaveLoadLordaria.GetActualWorldLevelW().Length-1));
			if(SaveLoadLordaria.GetActualWorldLevelW().Length > 7) {
				_world+=100;
				// char.Parse needs the saved letter to be exactly one character. Upper-casing and
				// subtracting 64 maps A to 1, B to 2, and so on.
				int _worldletter = char.ToUpper(char.Parse(SaveLoadLordaria.GetActualWorldLetter()))-64;
				_world+=_worldletter;
			}
			int s = (int)score;
			// Without a Facebook login, a player with a saved ID uploads directly. A player
			// without one is registered through Cadastrarjogador first, and the score is uploaded
			// in its callback.
			if(!FB.IsLoggedIn) {
				if(SaveLoadLordaria.GetPlayerID() != null) {
					string chaveDesafio = Encripty.CalculateSHA1(""+DatabaseAcess.instance.sha1cadastrarjogador);
					// The key is a SHA-1 of the in-world level, the integer score, the player ID,
					// the world code and a DatabaseAcess value, joined in that order.
					string key = Encripty.CalculateSHA1(SaveLoadLordaria.GetActualWorldLevel().ToString()+s+SaveLoadLordaria.GetPlayerID()+_world+DatabaseAcess.instance.sha1salvarpontuacao);
					StartCoroutine(DatabaseAcess.instance.Salvarpontuacao(SaveLoadLordaria.GetPlayerID(),SaveLoadLordaria.GetActualWorldLevel(),_world, s, key, (Errors value2) => {}));
				}
				else {
					string chaveDesafio = Encripty.CalculateSHA1(""+DatabaseAcess.instance.sha1cadastrarjogador);
					StartCoroutine(DatabaseAcess.instance.Cadastrarjogador(string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,SaveLoadLordaria.GetActualWorldLevel(),_world,chaveDesafio, (Player value) => {
						// The key and upload are built inside the callback, so they read the
						// player ID as it stands when registration calls back.
						string key = Encripty.CalculateSHA1(SaveLoadLordaria.GetActualWorldLevel().ToString()+s+SaveLoadLordaria.GetPlayerID()+_world+DatabaseAcess.instance.sha1salvarpontuacao);
						StartCoroutine(DatabaseAcess.instance.Salvarpontuacao(SaveLoadLordaria.GetPlayerID(),SaveLoadLordaria.GetActualWorldLevel(),_world, s, key, (Errors value2) => {}));
					} ));
				}
			}
			else if(FB.IsLoggedIn) {
				// With a Facebook login, the upload goes straight out with the saved player ID.
				string key = Encripty.CalculateSHA1(SaveLoadLordaria.GetActualWorldLevel().ToString()+s+SaveLoadLordaria.GetPlayerID()+_world+DatabaseAcess.instance.sha1salvarpontuacao);
				StartCoroutine(DatabaseAcess.instance.Salvarpontuacao(SaveLoadLordaria.GetPlayerID(),SaveLoadLordaria.GetActualWorldLevel(),_world, s, key, (Errors value2) => {}));
			}
	}
	/// <summary>
	/// Closes a won level; the end guard makes repeat calls return early. Extra gold is the score
	/// divided by 100 and truncated, plus loot and buddy extras. For example, 2350 points with 5
	/// loot gold and 3 buddy gold passes 23 + 5 + 3 = 31 to SetCoins.
	/// </summary>
	public void Victory() {
		if(gamecontrol == GameController.end) return;
		SaveLoadLordaria.SetCanAD();
		WorldLevels _world = (WorldLevels)Enum.Parse(typeof(WorldLevels),SaveLoadLordaria.GetActualWorldLevelW());
		AudioSFX.instance.Win();
		if(PlayerStatsLordaria.instance.GetBuddie() != null) AudioSFX.instance.BuddieWin(PlayerStatsLordaria.instance.GetBuddie().powerupID,SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
		// Setting end here stops Update from acting on Escape and stops SpawnPiece from returning
		// control to choicepiece.
		gamecontrol = GameController.end;
		uimanager.DisableHotZone();
		uimanager.CanvasOFF();
		mission.EndGameMissions();
		AudioController.PauseCategory("Music",0);
		loot.SendLoot();
		int _goldextrafromScore = 0;
		_goldextrafromScore = (int)(score/100);
		// The score-based gold is logged to GameAnalytics as a gameplay source before coins are
		// saved.
		GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source,ResourcesCurrencys.Gold,_goldextrafromScore,ResourcesItemType.itemGameplay,"item33");
		SaveLoadLordaria.SetCoins(_goldextrafromScore + loot.goldextra+extraGoldBuddy);
		// Uses the same global numbering as Start: world2 level 5 becomes 26.
		int _level = 0;
		switch(_world) {
		    case WorldLevels.world1:
		    _level = SaveLoadLordaria.GetActualWorldLevel();
		    break;

		    case WorldLevels.world2:
		    _level = SaveLoadLordaria.GetActualWorldLevel()+21;
		   	break;

		   	case WorldLevels.world3:
		   	_level = SaveLoadLordaria.GetActualWorldLevel()+38;
		   	break;

		   	case WorldLevels.world4:
		   	_level = SaveLoadLordaria.GetActualWorldLevel();
		   	break;

		   	case WorldLevels.world5:
		   	_level = SaveLoadLordaria.GetActualWorldLevel();
		   	break;

		default:
			_level = SaveLoadLordaria.GetActualWorldLevel();
			break;
		
		}
		// Worlds 1-3 keep one max level per world; other worlds keep it per letter. The max rises
		// only when the beaten level is at or above it, so replaying an older level changes
		// nothing.
		if(_world == WorldLevels.world1 || _world == WorldLevels.world2 || _world == WorldLevels.world3) {
			if(_level >= SaveLoadLordaria.GetMaxLevel(_world))
				SaveLoadLordaria.SetMaxLevel(_level+1, _world);
		}
		else {
			if(_level >= SaveLoadLordaria.GetMaxLevel(SaveLoadLordaria.GetActualWorldLetter(),_world))
			SaveLoadLordaria.SetMaxLevel(_level+1,SaveLoadLordaria.GetActualWorldLetter(), _world);
		}

		// Beating world1 once its max is at least 21 raises world2's max to level + 1. For
		// example, beating level 21 gives 22, the first global world2 level. World2 does the same
		// for world3 once its max is at least 37: level 17 is global 38, which gives 39.
		if(SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) >= 21 && _world == WorldLevels.world1)
			if(_level >= SaveLoadLordaria.GetMaxLevel(WorldLevels.world2))
			SaveLoadLordaria.SetMaxLevel(_level+1, WorldLevels.world2);

		if(SaveLoadLordaria.GetMaxLevel(WorldLevels.world2) >= 37 && _world == WorldLevels.world2)
			if(_level >= SaveLoadLordaria.GetMaxLevel(WorldLevels.world3))
			SaveLoadLordaria.SetMaxLevel(_level+1, WorldLevels.world3);
		
		 // The world1 achievement is unlocked once and recorded so it is not sent again.
		 if(SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) >= 21 && 
			!SaveLoadLordaria.GetAchievCompleted(AchievmentsIDS.finishworld1)) {
			 achievmentmanager.UnlockAchievment(AchievmentsIDS.finishworld1);
			 SaveLoadLordaria.SetAchievCompleted(AchievmentsIDS.finishworld1);
		 }
		iswin = true;
		cameratrenga.EndGame();
		// The score upload is skipped entirely when the device reports no network.
		if(Application.internetReachability != NetworkReachability.NotReachable)
		SetScoreToBD();
		else print("SEM INTERNET");
		AudioSFX.instance.PlayMusicBgm(_world,true);
		// Must be set before AnalticsEndGame runs, because it computes the play time from this
		// value.
		_endtime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
		UnlockNewPaths( _world);
		// On a cooldown level, prizes are unlocked, and unless the level is prized a new cooldown
		// is stored from server time. The table's cooldown text is split on ':'. The first field
		// is added as hours and the second as minutes, so "2:30" gives server time plus 2 h 30
		// min. int.Parse throws if either field is not a number.
		if(SaveLoadLordaria.GetCooldownLevel()) {
			SaveLoadLordaria.UnlockPrizes(_world,SaveLoadLordaria.GetActualWorldLevel(),SaveLoadLordaria.GetActualWorldLetter());
			if(!SaveLoadLordaria.GetIsPrizedLevel()) {
				string _cooldownlevel =  Google2u.Lordaria_chests.Instance.GetRow(SaveLoadLordaria.GetActualWorldLetter()+SaveLoadLordaria.GetActualWorldLevel())._cooldown;
				string[] _setcriatureday = _cooldownlevel.Split(new char[] {':'});
				int _day = int.Parse(_setcriatureday[0]);
				int _hour = int.Parse(_setcriatureday[1]);
				SaveLoadLordaria.SetCooldownLevel(_world,SaveLoadLordaria.GetActualWorldLevel(),SaveLoadLordaria.GetActualWorldLetter(), Timer().AddHours(_day).AddMinutes(_hour));
			
		}
		}
		AnalticsEndGame();

	}
	/// <summary>
	/// Cooldowns are set and checked against SupremeTimer's server time, not the device clock.
	/// </summary>
	DateTime Timer() {
		DateTime _date = SupremeTimer.instance.ServerTime();
		return _date;
	}
	/// <summary>
	/// Escape resumes from pause and leaves for level select from play. During piece choice or drop
	/// it closes the current window when one can close, and pauses otherwise. In any other state,
	/// such as end or pregame, Escape does nothing.
	/// </summary>
	void Update ()
	{
		bool clickEnabled =  gamecontrol == GameController.choicepiece
				|| gamecontrol == GameController.downpiece;
		if(Input.GetKeyDown(KeyCode.Escape)) {
			if(gamecontrol == GameController.pause) {
				Resume();
			}
			else if(gamecontrol == GameController.play)	{
				LevelSelectPause();
			}
			else if (clickEnabled) {
				if (winManager.CanClose()) {
					winManager.CloseCurrentWindow();
				}
				else {
					Pause();
				}
			}
		}
	}
	/// <summary>
	/// Beating certain levels opens a lettered path in that world's adjacency map. World1 levels 7,
	/// 10, 12, 13, 15, 18 and 19 open A-G; world2 levels 2, 4, 7, 11, 14 and 17 open H-M; world3
	/// levels 4, 8 and 11 open N-P. The check uses the in-world level number, not the global one.
	/// </summary>
	void UnlockNewPaths(WorldLevels _world)
	{
		if(SaveLoadLordaria.GetActualWorldLevel() == 7 && _world == WorldLevels.world1) {
			SaveLoadLordaria.UnlockPath("A",WorldLevels.worldAdjacency1);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 10 && _world == WorldLevels.world1)	 {
			SaveLoadLordaria.UnlockPath("B",WorldLevels.worldAdjacency1);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 12 && _world == WorldLevels.world1)	 {
			SaveLoadLordaria.UnlockPath("C",WorldLevels.worldAdjacency1);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 13 && _world == WorldLevels.world1)	{
			SaveLoadLordaria.UnlockPath("D",WorldLevels.worldAdjacency1);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 15 && _world == WorldLevels.world1)	{
			SaveLoadLordaria.UnlockPath("E",WorldLevels.worldAdjacency1);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 18 && _world == WorldLevels.world1)	 {
			SaveLoadLordaria.UnlockPath("F",WorldLevels.worldAdjacency1);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 19 && _world == WorldLevels.world1)	{
			SaveLoadLordaria.UnlockPath("G",WorldLevels.worldAdjacency1);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 2 && _world == WorldLevels.world2)	{
			SaveLoadLordaria.UnlockPath("H",WorldLevels.worldAdjacency2);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 4 && _world == WorldLevels.world2)	{
			SaveLoadLordaria.UnlockPath("I",WorldLevels.worldAdjacency2);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 7 && _world == WorldLevels.world2)	{
			SaveLoadLordaria.UnlockPath("J",WorldLevels.worldAdjacency2);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 11 && _world == WorldLevels.world2)	{
			SaveLoadLordaria.UnlockPath("K",WorldLevels.worldAdjacency2);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 14 && _world == WorldLevels.world2)	{
			SaveLoadLordaria.UnlockPath("L",WorldLevels.worldAdjacency2);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 17 && _world == WorldLevels.world2)	{
			SaveLoadLordaria.UnlockPath("M",WorldLevels.worldAdjacency2);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 4 && _world == WorldLevels.world3)	 {
			SaveLoadLordaria.UnlockPath("N",WorldLevels.worldAdjacency3);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 8 && _world == WorldLevels.world3)	 {
			SaveLoadLordaria.UnlockPath("O",WorldLevels.worldAdjacency3);
		}
		else if(SaveLoadLordaria.GetActualWorldLevel() == 11 && _world == WorldLevels.world3)	{
			SaveLoadLordaria.UnlockPath("P",WorldLevels.worldAdjacency3);
		}
	}
	
	/// <summary>
	/// Restores play after a second chance is accepted: it calls HealSecondChance with 3, shows the
	/// hot zone again and hides the result window. gamecontrol is not changed here.
	/// </summary>
	public void SecondChanceConfirmed() {
		Debug.Log("SecondChanceConfirmed()");

		uimanager.lifeanim.SetTrigger("visible");
		uimanager.HealSecondChance(3);
		uimanager.ShowHotZoneAgain();
		resultwindowcontainer.SetActive(false);
	}

	/// <summary>
	/// Offers a second chance instead of ending. It marks isSecondChance, stops the music and shows
	/// the result window, but leaves gamecontrol as it is so Defeat can still run afterwards.
	/// </summary>
	public void SecondChance(){
		Debug.Log("SecondChance()");
		isSecondChance = true;
		uimanager.DisableHotZone();
		AudioController.PauseCategory("Music",0);
		AudioSFX.instance.Lose();		
		if(PlayerStatsLordaria.instance.GetBuddie() != null) AudioSFX.instance.BuddieLose(PlayerStatsLordaria.instance.GetBuddie().powerupID,SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
		resultwindowcontainer.SetActive(true);
	}
	/// <summary>
	/// Ends a lost level once. It clears isSecondChance, removes the remaining pieces and effects,
	/// and opens the result window. iswin is still false when analytics run here, because a prior
	/// Victory would already have set end and made this return early.
	/// </summary>
	public void Defeat() {
		if(gamecontrol == GameController.end) return;
		SaveLoadLordaria.SetCanAD();
		isSecondChance = false;
		gamecontrol = GameController.end;
		uimanager.DisableHotZone();
		uimanager.CanvasOFF();
		piecemanager.DestroyLoseGame();
		AudioController.PauseCategory("Music",0);
		AudioSFX.instance.Lose();
		if(PlayerStatsLordaria.instance.GetBuddie() != null) AudioSFX.instance.BuddieLose(PlayerStatsLordaria.instance.GetBuddie().powerupID,SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
		Feedbackfx feedback = FindObjectOfType<Feedbackfx>();
		feedback.ClearFX(); 
		WorldLevels _world = (WorldLevels)Enum.Parse(typeof(WorldLevels),SaveLoadLordaria.GetActualWorldLevelW());
		AudioSFX.instance.PlayMusicBgm(_world,true);
		resultwindowcontainer.SetActive(true);
		_endtime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
		AnalticsEndGame();
	}
	/// <summary>
	/// Reports the finished level to GameAnalytics and, on a win, saves stars. Elapsed time wraps
	/// across midnight. For example, start 23:58:50 and end 00:01:10 give whole minutes (1 - 1438 +
	/// 1440) % 1440 = 3, which is 180 s, plus 10 - 50 = -40 s, for 140 s in all.
	/// </summary>
	void AnalticsEndGame() {
		WorldLevels _world = (WorldLevels)Enum.Parse(typeof(WorldLevels),SaveLoadLordaria.GetActualWorldLevelW());
		int passminutes = ((int)_endtime.TotalMinutes - (int)_starttime.TotalMinutes + 1440) % 1440;
		passminutes *= 60;
		int passseconds =  _endtime.Seconds - _starttime.Seconds + passminutes;
		// The local score declared below holds the level's target points from the level table and
		// hides the field. this.score is the player's result.
		if(iswin) {
			int score = 0;
			switch(_world) {
		    case WorldLevels.world1:
		    score = int.Parse(Google2u.LordariaLevels_mundo1.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLevel()
		    	+"_define")._points_nivel);
		    break;

		    case WorldLevels.world2:
		    score = int.Parse(Google2u.LordariaLevels_mundo2.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLevel()
		    	+"_define")._points_nivel);
		   	break;

		   	case WorldLevels.world3:
		   	score = int.Parse(Google2u.LordariaLevels_mundo3.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLevel()
		   		+"_define")._points_nivel);
		   	break;

		   	case WorldLevels.world4:
		   	break;

		   	case WorldLevels.world5:
		   	break;

		   	case WorldLevels.worldAdjacency1:
		    score = int.Parse(Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLetter()
		    	+SaveLoadLordaria.GetActualWorldLevel()+"_define")._points_nivel);
		    break;

		    case WorldLevels.worldAdjacency2:
		    score = int.Parse(Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLetter()
		    	+SaveLoadLordaria.GetActualWorldLevel()+"_define")._points_nivel);
		   	break;

		   	case WorldLevels.worldAdjacency3:
		   	score = int.Parse(Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_"
		   		+SaveLoadLordaria.GetActualWorldLetter()
		   		+SaveLoadLordaria.GetActualWorldLevel()+"_define")._points_nivel);
		   	break;

		   	case WorldLevels.worldAdjacency4:
		   	break;

		   	case WorldLevels.worldAdjacency5:
		   	break;

		default:
			score = int.Parse(Google2u.LordariaLevels_mundo1.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLevel()
				+"_define")._points_nivel);
			break;
		
		
		}
			// The integer arithmetic runs before the float conversion, so a target of 999 gives
			// thresholds of 549 and 999. A result below the first threshold earns 1 star, below
			// the target 2, and at or above it 3, so a win always earns at least one.
			float scoreOnePoint = (55*score/100);
			float scoreTwoPoints = (100*score/100);
			bool starone = false, startwo = false, starthree = false, mission1 = false, mission2 = false;
			int stars = 0;
			if(this.score < scoreOnePoint) {
				starone = true;
				stars++;
			}
			else if(this.score >= scoreOnePoint && this.score < scoreTwoPoints) {
				starone = false; startwo = true;
				stars += 2;
			}
			else if(this.score >= scoreTwoPoints) {
				starone = false; startwo = false; starthree = true;
				stars += 3;
			}
			// Each mission field from the same table row is split on '_' and checked by Missions.
			// Stars are saved under the global number for worlds 1-3 (world3 level 2 as 40) and
			// under letter plus in-world number for adjacency worlds 1-3. Worlds 4-5 and adjacency
			// worlds 4-5 save no stars.
			switch(_world) {
		    case WorldLevels.world1:
		    string[] _getmission1 = Google2u.LordariaLevels_mundo1.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLevel()
		    	+"_define")._level_mission1.Split(new char[] {'_'});
		    string[] _getmission2 = Google2u.LordariaLevels_mundo1.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLevel()
		    	+"_define")._level_mission2.Split(new char[] {'_'});
		    	if(mission.GetCompletedMisson(_getmission1)) mission1 = true;
				if(mission.GetCompletedMisson(_getmission2)) mission2 = true;
		    SaveLoadLordaria.SetStarsLevel(SaveLoadLordaria.GetActualWorldLevel(),stars, _world, string.Empty);
		    break;

		    case WorldLevels.world2:
		    _getmission1 =Google2u.LordariaLevels_mundo2.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLevel()
		    	+"_define")._level_mission1.Split(new char[] {'_'});
		    _getmission2 = Google2u.LordariaLevels_mundo2.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLevel()
		    	+"_define")._level_mission2.Split(new char[] {'_'});
		    	if(mission.GetCompletedMisson(_getmission1)) mission1 = true;
				if(mission.GetCompletedMisson(_getmission2)) mission2 = true;
		    SaveLoadLordaria.SetStarsLevel((SaveLoadLordaria.GetActualWorldLevel())+21,stars, _world, string.Empty);
		   	break;

		   	case WorldLevels.world3:
		   	_getmission1 = Google2u.LordariaLevels_mundo3.Instance.GetRow("nivel_"
		   		+SaveLoadLordaria.GetActualWorldLevel()
		   		+"_define")._level_mission1.Split(new char[] {'_'});
		    _getmission2 = Google2u.LordariaLevels_mundo3.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLevel()
		    	+"_define")._level_mission2.Split(new char[] {'_'});
		    	if(mission.GetCompletedMisson(_getmission1)) mission1 = true;
				if(mission.GetCompletedMisson(_getmission2)) mission2 = true;
		    SaveLoadLordaria.SetStarsLevel((SaveLoadLordaria.GetActualWorldLevel())+38,stars, _world, string.Empty);
		   	break;

		   	case WorldLevels.world4:
		   	break;

		   	case WorldLevels.world5:
		   	break;

		   	case WorldLevels.worldAdjacency1:
		   	_getmission1 = Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_"
		   		+SaveLoadLordaria.GetActualWorldLetter()
		   		+SaveLoadLordaria.GetActualWorldLevel()+"_define")._level_mission1.Split(new char[] {'_'});
		    _getmission2 = Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLetter()
		    	+SaveLoadLordaria.GetActualWorldLevel()+"_define")._level_mission2.Split(new char[] {'_'});
		    	if(mission.GetCompletedMisson(_getmission1)) mission1 = true;
				if(mission.GetCompletedMisson(_getmission2)) mission2 = true;
		    SaveLoadLordaria.SetStarsLevel((SaveLoadLordaria.GetActualWorldLevel()),stars, _world,SaveLoadLordaria.GetActualWorldLetter());
		    break;

		    case WorldLevels.worldAdjacency2:
		    _getmission1 = Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLetter()
		    	+SaveLoadLordaria.GetActualWorldLevel()+"_define")._level_mission1.Split(new char[] {'_'});
		    _getmission2 = Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLetter()
		    	+SaveLoadLordaria.GetActualWorldLevel()+"_define")._level_mission2.Split(new char[] {'_'});
		    	if(mission.GetCompletedMisson(_getmission1)) mission1 = true;
				if(mission.GetCompletedMisson(_getmission2)) mission2 = true;
		    SaveLoadLordaria.SetStarsLevel((SaveLoadLordaria.GetActualWorldLevel()),stars, _world,SaveLoadLordaria.GetActualWorldLetter());
		   	break;

		   	case WorldLevels.worldAdjacency3:
		   	_getmission1 = Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_"
		   		+SaveLoadLordaria.GetActualWorldLetter()
		   		+SaveLoadLordaria.GetActualWorldLevel()+"_define")._level_mission1.Split(new char[] {'_'});
		    _getmission2 = Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_"
		    	+SaveLoadLordaria.GetActualWorldLetter()
		    	+SaveLoadLordaria.GetActualWorldLevel()+"_define")._level_mission2.Split(new char[] {'_'});
		    	if(mission.GetCompletedMisson(_getmission1)) mission1 = true;
				if(mission.GetCompletedMisson(_getmission2)) mission2 = true;
		    SaveLoadLordaria.SetStarsLevel((SaveLoadLordaria.GetActualWorldLevel()),stars, _world,SaveLoadLordaria.GetActualWorldLetter());
		   	break;

		   	case WorldLevels.worldAdjacency4:
		   	break;

		   	case WorldLevels.worldAdjacency5:
		   	break;
		    default:
		    break;
		}
			
			// Until the stars achievement is earned, every win re-sums the stored stars over slots
			// 0-29 of 19 sets: the three worlds plus the 16 lettered paths. The achievement
			// unlocks at 66 or more.
			if(!SaveLoadLordaria.GetAchievCompleted(AchievmentsIDS.stars)) {
				int _get =0;
				int star = 0;
				for(int i= 0; i <30; i++) {
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.world1,string.Empty);
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.world2,string.Empty);
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.world3,string.Empty);
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency1,"A");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency1,"B");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency1,"C");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency1,"D");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency1,"E");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency1,"F");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency1,"G");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency2,"H");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency2,"I");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency2,"J");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency2,"K");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency2,"L");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency2,"M");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency3,"N");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency3,"O");
				star+=_get;
				_get = SaveLoadLordaria.GetTotalStarsLevel(i,WorldLevels.worldAdjacency3,"P");
				star+=_get;
				}
				if(star >=66) {
					achievmentmanager.UnlockAchievment(AchievmentsIDS.stars);
					SaveLoadLordaria.SetAchievCompleted(AchievmentsIDS.stars);
				}
			}
			// SetScoreEver receives this level's integer score. The leaderboard gets whatever
			// value GetScoreEver then reports.
			SaveLoadLordaria.SetScoreEver((int)this.score);
			achievmentmanager.SetLeaderBoard(SaveLoadLordaria.GetScoreEver());
			// Progression events carry the world name, the in-world level as three digits and the
			// letter; for example, level 7 is sent as "007".
			GameAnalyticsSDK.Events.GA_Progression.NewEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, 
															SaveLoadLordaria.GetActualWorldLevelW(), 
															SaveLoadLordaria.GetActualWorldLevel().ToString("000"),
															SaveLoadLordaria.GetActualWorldLetter(),
															(int)this.score);
			// Design event names use the global level: world2 level 3 becomes "levelStars:024"
			// followed by the letter.
			string _str = "levelStars:" + _actuallevel.ToString("000")+SaveLoadLordaria.GetActualWorldLetter();
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent(_str, stars);
			if(mission1) {
				_str = "levelMisson1:" + _actuallevel.ToString("000")+SaveLoadLordaria.GetActualWorldLetter();
				GameAnalyticsSDK.GameAnalytics.NewDesignEvent(_str, 1);
			}
			if(mission2) {
				_str = "levelMisson2:" + _actuallevel.ToString("000")+SaveLoadLordaria.GetActualWorldLetter();
				GameAnalyticsSDK.GameAnalytics.NewDesignEvent(_str, 1);
			}
		}
		else {
			// Here score is the field again, because the local target exists only inside the win
			// branch.
			GameAnalyticsSDK.Events.GA_Progression.NewEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, 
															SaveLoadLordaria.GetActualWorldLevelW(), 
															SaveLoadLordaria.GetActualWorldLevel().ToString("000"),
															SaveLoadLordaria.GetActualWorldLetter(),
															(int)score);

		}
		
		// The wrong-match, perfect-match and play-time events go out for both wins and losses.
		string _str1 = "wrongMatch:" + _actuallevel.ToString("000")+SaveLoadLordaria.GetActualWorldLetter();
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent(_str1, SaveLoadLordaria.GetBlocksWasteds());
		_str1 = "perfectMatch:" + _actuallevel.ToString("000")+SaveLoadLordaria.GetActualWorldLetter();
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent(_str1, SaveLoadLordaria.GetPerfectMatches());

		_str1 = "levelTime:" + _actuallevel.ToString("000")+SaveLoadLordaria.GetActualWorldLetter();
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent(_str1, passseconds);
	}
	/// <summary>
	/// Restarts the same level without advancing the saved level. The player stats object is
	/// destroyed before the gameplay scene reloads.
	/// </summary>
	public void PlayAgain() {
		Destroy(playerstats.gameObject);
		fade.FadeOut(Levelsname.GamePlay.ToString());
		AudioSFX.instance.Click1();
		string _str1 = "playAgain:" + _actuallevel.ToString("000")+SaveLoadLordaria.GetActualWorldLetter();
		GameAnalyticsSDK.GameAnalytics.NewDesignEvent(_str1, 1);

	}
	/// <summary>
	/// Advances the saved level, then returns to level select.
	/// </summary>
	public void LevelSelect() {
		PrepareNextLevel();
		fade.FadeOut(Levelsname.LevelSelect.ToString());
	}
	/// <summary>
	/// Leaves mid-level for level select without advancing. It deletes the same two boss keys that
	/// PrepareNextLevel deletes for non-boss levels.
	/// </summary>
	public void LevelSelectPause() {
		AudioSFX.instance.Click1();
		Destroy(playerstats.gameObject);
		PlayerPrefs.DeleteKey("Lordaria_boss");
		PlayerPrefs.DeleteKey("Lordaria_bosstype");
		fade.FadeOut(Levelsname.LevelSelect.ToString());
	}
	/// <summary>
	/// Moves the save to the next in-world level. World1 level 21 is set up as a boss level; every
	/// other level deletes the boss keys. Until the tutorial is done, the tutorial index follows
	/// the level, and an index above 4 marks it done. For example, finishing level 4 moves to 5 and
	/// sets "true".
	/// </summary>
	void PrepareNextLevel()
	{
		if(playerstats != null) Destroy(playerstats.gameObject);
		AudioSFX.instance.Click1();
		SaveLoadLordaria.SetActualWorldLevel(SaveLoadLordaria.GetActualWorldLevel() + 1, SaveLoadLordaria.GetActualWorldLevelW());
		if(SaveLoadLordaria.GetActualWorldLevel() == 21 && SaveLoadLordaria.GetActualWorldLevelW() == WorldLevels.world1.ToString())
			{
				SaveLoadLordaria.SetBoss(true, 1);
			}
			else {
				PlayerPrefs.DeleteKey("Lordaria_boss");
				PlayerPrefs.DeleteKey("Lordaria_bosstype");
			}
		if(!SaveLoadLordaria.GetTutorial()) SaveLoadLordaria.SetTutorialIndex(SaveLoadLordaria.GetActualWorldLevel());
		if(SaveLoadLordaria.GetTutorialIndex() > 4) SaveLoadLordaria.SetTutorial("true");
	}
	/// <summary>
	/// Advances the level, then picks the next scene. The level limit comes from the limiter table,
	/// keyed by world name for worlds 1-3 and by letter otherwise. Past the limit, world1 moves to
	/// world2 level 1 and world2 to world3 level 1; every world past its limit goes to level
	/// select.
	/// </summary>
	public void NextLevel() {
		PrepareNextLevel();
		int _levelslimiter = 0;
		if(SaveLoadLordaria.GetActualWorldLevelW() == WorldLevels.world1.ToString() || SaveLoadLordaria.GetActualWorldLevelW () ==WorldLevels.world2.ToString() ||
			SaveLoadLordaria.GetActualWorldLevelW() == WorldLevels.world3.ToString()) {
			_levelslimiter = int.Parse(Google2u.LordariaLevels_limiter.Instance.GetRow(SaveLoadLordaria.GetActualWorldLevelW())._LIMIT);
		}
		else {
			_levelslimiter = int.Parse(Google2u.LordariaLevels_limiter.Instance.GetRow(SaveLoadLordaria.GetActualWorldLetter())._LIMIT);
		}
		if(SaveLoadLordaria.GetActualWorldLevel() > _levelslimiter)
		{
			if(SaveLoadLordaria.GetActualWorldLevelW () == WorldLevels.world1.ToString()) {
				SaveLoadLordaria.SetActualWorldLevel(1, WorldLevels.world2);
				SetLevelWolrdToBD(Levelsname.LevelSelect);
			}
			else if(SaveLoadLordaria.GetActualWorldLevelW () == WorldLevels.world2.ToString()) {							
				SaveLoadLordaria.SetActualWorldLevel(1, WorldLevels.world3);
				SetLevelWolrdToBD(Levelsname.LevelSelect);

			}
			else {
				SetLevelWolrdToBD(Levelsname.LevelSelect);

			}
		}
		else {
			// Within the limit, a stored cooldown that ends after the current server time sends
			// the player to level select instead of the level. DateTime.Parse throws if the stored
			// text is not a date.
			WorldLevels _world = (WorldLevels)Enum.Parse(typeof(WorldLevels),SaveLoadLordaria.GetActualWorldLevelW());
			if(SaveLoadLordaria.GetCooldownLevel(_world, SaveLoadLordaria.GetActualWorldLevel(),SaveLoadLordaria.
				GetActualWorldLetter()) != null) {
			
			DateTime _date = DateTime.Parse(SaveLoadLordaria.GetCooldownLevel(_world,SaveLoadLordaria.GetActualWorldLevel(),SaveLoadLordaria.
				GetActualWorldLetter()));
			if(Timer() < _date) {
				SetLevelWolrdToBD(Levelsname.LevelSelect);		
				return;
		}
		}
			// For adjacency worlds 1-3, the next row's cooldown and prize columns set the flags
			// that Victory reads. A non-empty cooldown marks a cooldown level, and a non-empty
			// prize marks a prized level. Other worlds keep the flags already saved.
			if(SaveLoadLordaria.GetActualWorldLevelW() == WorldLevels.worldAdjacency1.ToString()) {
				if(!string.IsNullOrEmpty(Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLetter()
					+SaveLoadLordaria.GetActualWorldLevel()+"_define")._cooldown)) SaveLoadLordaria.SetCooldownLevel(true);
				else SaveLoadLordaria.SetCooldownLevel(false);
				if(!string.IsNullOrEmpty(Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLetter()+
										SaveLoadLordaria.GetActualWorldLevel()+"_define")._prize)) SaveLoadLordaria.SetIsPrizedLevel(true);
				else SaveLoadLordaria.SetIsPrizedLevel(false);
			}
			else if(SaveLoadLordaria.GetActualWorldLevelW() == WorldLevels.worldAdjacency2.ToString()) {
				if(!string.IsNullOrEmpty(Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLetter()
					+SaveLoadLordaria.GetActualWorldLevel()+"_define")._cooldown)) SaveLoadLordaria.SetCooldownLevel(true);
				else SaveLoadLordaria.SetCooldownLevel(false);
				if(!string.IsNullOrEmpty(Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLetter()+
										SaveLoadLordaria.GetActualWorldLevel()+"_define")._prize)) SaveLoadLordaria.SetIsPrizedLevel(true);
				else SaveLoadLordaria.SetIsPrizedLevel(false);
			}
			else if(SaveLoadLordaria.GetActualWorldLevelW() == WorldLevels.worldAdjacency3.ToString()) {
				if(!string.IsNullOrEmpty(Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLetter()
					+SaveLoadLordaria.GetActualWorldLevel()+"_define")._cooldown)) SaveLoadLordaria.SetCooldownLevel(true);
				else SaveLoadLordaria.SetCooldownLevel(false);
				if(!string.IsNullOrEmpty(Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_"+SaveLoadLordaria.GetActualWorldLetter()+
										SaveLoadLordaria.GetActualWorldLevel()+"_define")._prize)) SaveLoadLordaria.SetIsPrizedLevel(true);
				else SaveLoadLordaria.SetIsPrizedLevel(false);
			}
			SetLevelWolrdToBD(Levelsname.GamePlay);

	}
	}
	/// <summary>
	/// Prepares the next piece after one second. The camera gets limits once the tower has more
	/// than 15 lines. Control returns to choicepiece unless a dialogue is open or the level has
	/// ended. With tutorial index 1 or less and the tutorial unfinished, the first spawn skips
	/// SortPiece; after that, tutorialspawn is false and every spawn sorts.
	/// </summary>
	IEnumerator SpawnPiece()
	{
		piecemanager.onepiece = false;
		
		yield return new WaitForSeconds(1);
		if(GetTower().actualmaxlines <= 15) GetCameraLordaria().setlimits = false;
		else GetCameraLordaria().setlimits = true;
		if(gamecontrol != GameController.dialogue && gamecontrol != GameController.end) gamecontrol = GameController.choicepiece;
		if(SaveLoadLordaria.GetTutorialIndex() > 1 || !tutorialspawn || SaveLoadLordaria.GetTutorial())
			piecemanager.SortPiece();
		tutorialspawn = false;

	}
	/// <summary>
	/// These accessors return the references cached in Awake. They are not refreshed, so a
	/// component created later is not returned.
	/// </summary>
	public PieceManager GetPieceManager()
	{
		return piecemanager;
	}
	public Dialogues GetDialogue()
	{
		return dialogue;
	}
	public Inventory GetInventory()
	{
		return inventory;
	}
	public TowerConstruct GetTower()
	{
		return tower;
	}
	public UI_manager GetUImanager()
	{
		return uimanager;
	}
	public CameraLordaria GetCameraLordaria()
	{
		return cameratrenga;
	}
	public PlayerStatsLordaria GetPlayerStats()
	{
		return playerstats;
	}
	public PowerUps GetPowerUps()
	{
		return powerups;
	}
	public Combo GetCombo()
	{
		return combo;
	}
	public Missions GetMission()
	{
		return mission;
	}
	public Boss GetBoss()
	{
		return boss;
	}
	public Loot GetLoot()
	{
		return loot;
	}
	void OnApplicationQuit() {
	}
	/// <summary>
	/// Records the player's level on the server before changing scene. Online with a player ID, it
	/// shows the wait screen, computes the same world code as SetScoreToBD and the global level,
	/// and sends Atualizarfasejogador. The fade to the scene runs in the callback, whatever Errors
	/// value comes back. Offline, or without a player ID, it fades at once.
	/// </summary>
	void SetLevelWolrdToBD(Levelsname _sceneToLoad){
		if(!SupremeTimer.instance.isOffline
			&& Application.internetReachability != NetworkReachability.NotReachable
			&& SaveLoadLordaria.GetPlayerID() != null) {
			fade.WaitDB();
			int _world = int.Parse(SaveLoadLordaria.GetActualWorldLevelW().Substring(SaveLoadLordaria.
					GetActualWorldLevelW().Length-1));
			if(SaveLoadLordaria.GetActualWorldLevelW().Length > 7) {
				_world+=100;
				int _worldletter = char.ToUpper(char.Parse(SaveLoadLordaria.GetActualWorldLetter()))-64;
				_world+=_worldletter;
			}
			int _level = 0;
			WorldLevels _worldlevel = (WorldLevels)Enum.Parse(typeof(WorldLevels),SaveLoadLordaria.GetActualWorldLevelW());
		switch(_worldlevel) {
		    case WorldLevels.world1:
		    _level = SaveLoadLordaria.GetActualWorldLevel();
		    break;

		    case WorldLevels.world2:
		    _level = SaveLoadLordaria.GetActualWorldLevel()
		    +21;
		   	break;

		   	case WorldLevels.world3:
		   	_level = SaveLoadLordaria.GetActualWorldLevel()
		   	+38;
		   	break;

		   	case WorldLevels.world4:
		   	_level = SaveLoadLordaria.GetActualWorldLevel();
		   	break;

		   	case WorldLevels.world5:
		   	_level = SaveLoadLordaria.GetActualWorldLevel();
		   	break;

		default:
			_level = SaveLoadLordaria.GetActualWorldLevel();
			break;
		
		}	
			// This key joins the world code, player ID, global level and a DatabaseAcess value in
			// that order, unlike the score upload's key.
			string key = Encripty.CalculateSHA1(_world.ToString()+SaveLoadLordaria.GetPlayerID()
				+_level+DatabaseAcess.instance.sha1atualizarfasejogador);
			StartCoroutine(DatabaseAcess.instance.Atualizarfasejogador(SaveLoadLordaria.GetPlayerID(), 
																		_level,
																		_world, 
																		key,
																		 (Errors value3) => 
																			{fade.FadeOut(_sceneToLoad.ToString()); }));
	}
	else {
		fade.FadeOut(_sceneToLoad.ToString());
	}
	}
}
