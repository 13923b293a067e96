/*
 * Drives the in-game HUD: the life bar, a companion shield drawn over the top life blocks, damage
 * and healing animations, the bomb countdown, and the stage and mission texts on the pause screen.
 * StartUI builds the bar; the dolphin-type companion (powerup 1) then adds its shield 1.5 seconds
 * later. SetLife records how much damage is due in shared counters, and FallBlocks, started by
 * DamageFX or by SetLife itself, reads those counters to drop blocks one at a time. When life
 * reaches zero, the first defeat offers a second chance and the next one ends the game. BombFX
 * must run before FindBombRotate, which reuses the bomb it picked.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class UI_manager : MonoBehaviour
{
	/// <summary>
	/// Current life as shown by the bar. StartUI and ONHealUP copy it from player stats; after
	/// that, SetLife, the falling and the heals change it.
	/// </summary>
	[HideInInspector]
	[Header("LIFE BAR")]
	public int lifepoints;
	/// <summary>
	/// Shield points left. SetLife drains this before lifepoints while the powerup 1 companion is
	/// equipped and the value is above zero.
	/// </summary>
	private int eccoshield;
	/// <summary>
	/// Life when StartUI ran. It caps HealPowerUp and HealSecondChance and is used by the tutorial
	/// check in FallBlocks.
	/// </summary>
	[HideInInspector]
	public int maxlife;
	private int maxshield;
	public Animator lifeanim;
	/// <summary>
	/// blocksbar and blocksbaranim are read with the same index, so both arrays must list the life
	/// blocks in the same order. Lower indices fall first.
	/// </summary>
	public GameObject[] blocksbar;
	public Animator[] blocksbaranim;
	public Animator HPBarAnim;
	public GameObject loot;
	public GradientImage dolphinSprite;
	[Header ("References")]
	private GameManager gamemanager;
	public GameObject pausePopup_GO;

	[Header("Canvas")]
	public Animator canvasanim;
	public Animator popupcanvas;
	public GameObject stagepopup;
	public Text stagelabel;

	[Header("Colors")]
	public Color red1;
	public Color red2;
	public Color yellow1;
	public Color yellow2;
	public Color blue1;
	public Color blue2;

	[Header("ScoreUI")]
	public Text scorelabel;
	public Color coloranim;
	public GameObject damagefx;
	public Animator damgecolor;
 
	[Header("SETINHAS")]
	public GameObject rightbtn;
	public GameObject leftbtn;

	[Header("Missions")]
	public Image firstmission;
	public Image secondmission;
	public Text firstmissionlabel;
	public Text secondmissionlabel;
	public Animator poppauseanim;
	public Text stagelabelpause;

	[Header("EXPRESSION")]
	public Sprite[] expressions;
	public Image kateface;

	[Header("HotZones")]
	public GameObject flipSprite;
	public GameObject rotateSprite;

	[Header("Bomb")]
	public GameObject bombUI;
	public Animator bombanim;
	public Text bombLabel;
	public GameObject bombTowerFX;
	public Animator bombTowerFXAnim;


	[Header("Buddy Description")]
	public GameObject buddyContainer;
	public GradientImage imagebuddy;
	public Text buddydesc;
	public Text buddyname;
	public bool octopusSave = true;

	[Header("FTUE")]
	public Animator firstExp;


	private LanguageManager lang;

	public DolphinPowerSupport eccopowersupport;
	/// <summary>
	/// Size of the latest hit while the powerup 5 companion has charges. FallBlocks uses it to find
	/// the last block of that hit.
	/// </summary>
	private int uihelper;
	
	/// <summary>
	/// True when the latest SetLife damage went to the shield. FallBlocks uses it to choose the
	/// shield branch or the life branch.
	/// </summary>
	private bool shield;
	private int fallblocks;
	private int fallshields;
	/// <summary>
	/// Indices of the next life block and the next shield block to fall. Each one is also the count
	/// of slots already used from its starting point.
	/// </summary>
	private int totalfallblocks;
	private int totalfallshields;
 
	/// <summary>
	/// defeat is set at each fall, while life is at zero. isSecondChance records that a second
	/// chance has already been given.
	/// </summary>
	private bool defeat;
	private bool isSecondChance;
	/// <summary>
	/// The controls GiveSecondChance found shown and hid. ShowHotZoneAgain shows them again once
	/// the second chance is taken.
	/// </summary>
	private GameObject[] hotZoneShown;
	private bool jellyfishtrigger;

	/// <summary>
	/// Bomb with the lowest countdown, picked by BombFX, and whether any bomb is one turn from
	/// exploding. FindBombRotate reads these.
	/// </summary>
	private Slot _slot;
	private bool _nexttoexplode;
	private bool _isFace;

	#region InitializeUI

	/// <summary>
	/// gamemanager is looked up here, so StartUI and the button handlers need Start to have run
	/// first.
	/// </summary>
	void Start()
	{
		gamemanager = FindObjectOfType<GameManager>();
		lang = new LanguageManager ();
	}
	/// <summary>
	/// Sets up the bar for a new run: visibility, life, the delayed shield, tutorial-gated controls
	/// and hidden unused blocks.
	/// </summary>
	public void StartUI(){

		if(!canvasanim.gameObject.activeSelf)
		{
			canvasanim.gameObject.SetActive (true);
		}

		// Until world 1 has reached level 3, the bar stays active but its animator is disabled and
		// it is made invisible with alpha 0.
		if (SaveLoadLordaria.GetMaxLevel (WorldLevels.world1) >= 3) {
			lifeanim.gameObject.SetActive (true);
			loot.SetActive (true);
			lifeanim.SetTrigger ("visible");
		} else {
			lifeanim.gameObject.SetActive (true);
			loot.SetActive (true);
			lifeanim.enabled = false;
			lifeanim.gameObject.GetComponent<CanvasGroup> ().alpha = 0f;
		}
		lifepoints = gamemanager.GetPlayerStats().GetLife();
		// With the powerup 1 companion, the shield is laid over the bar 1.5 seconds later by
		// DolphinFX, after lifepoints below has been set.
		if(PlayerStatsLordaria.instance.GetBuddie() != null && PlayerStatsLordaria.instance.GetBuddie().powerupID == 1) {
			gamemanager.GetPowerUps().PowerupFX();
			Invoke("DolphinFX", 1.5f);

		}

		// Snapshot taken after lifepoints is read, so it equals the starting life.
		maxlife = lifepoints;

		// Tutorial progress gates the controls: at index 1 or less the hot zones, arrows and combo
		// clock are hidden; below 4 the arrow buttons stay hidden. After the tutorial, everything
		// is shown.
		if(!SaveLoadLordaria.GetTutorial())
		{
			if(SaveLoadLordaria.GetTutorialIndex() <= 1)
			{
				DisableHotZone();
			}
			else
			{
				flipSprite.SetActive(true);
				rotateSprite.SetActive(true);
			}
			
			if(SaveLoadLordaria.GetTutorialIndex() < 4)
			{
				rightbtn.gameObject.SetActive(false);
				leftbtn.gameObject.SetActive(false);
			}
			else
			{
				rightbtn.gameObject.SetActive(true);
				leftbtn.gameObject.SetActive(true);
			}

		}
		else
		{
			flipSprite.SetActive(true);
			rotateSprite.SetActive(true);
			rightbtn.gameObject.SetActive(true);
			leftbtn.gameObject.SetActive(true);
		}
		gamemanager.GetPowerUps().PowerupUI();

		// Blocks past the player's life count are turned off. The fall and heal loops treat an
		// inactive block as the end of the bar.
		for(int i = 0; i < blocksbar.Length; i++)
		{
			if(i >= PlayerStatsLordaria.instance.GetLife())
			{
				blocksbar[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Reads the shield size from the companion's power sheet, marks the top life blocks as shield
	/// blocks and shows the companion's portrait.
	/// </summary>
	private void DolphinFX()
	{
		if( PlayerStatsLordaria.instance.GetBuddie() != null)
			if(PlayerStatsLordaria.instance.GetBuddie().powerupID == 1)
		{
            string levelSTR = "LEVEL_";
            string _buddieID = PlayerStatsLordaria.instance.GetBuddie().buddieID;
            // The column name is "LEVEL_" plus the companion's saved level. int.Parse throws if
            // that cell is not a number.
            eccoshield = int.Parse(Google2u.BuddyPowersspreadsheetDesign.Instance.GetRow(_buddieID).GetStringData(levelSTR + SaveLoadLordaria.GetBuddyLevel(_buddieID)));

			// The shield can't exceed the current life, so it never covers more blocks than the
			// bar has.
			if(eccoshield > lifepoints)
			{
				eccoshield = lifepoints;
			}
			// The shield takes the top blocks. For example, 10 life with 3 shield gives
			// totalfallshields 7, and blocks 9, 8 and 7 get their animators enabled.
			totalfallshields = lifepoints - eccoshield;
	
			for(int i = lifepoints - 1; i >= lifepoints - eccoshield; i--)
			{
				if(blocksbar[i].activeSelf)
				{
					blocksbaranim[i].enabled = true;
				}
			}
			dolphinSprite.sprite = PlayerStatsLordaria.instance.GetBuddie().loadedimage;
			dolphinSprite.material = PlayerStatsLordaria.instance.GetBuddie().loadedmaterial;
			dolphinSprite.mask = PlayerStatsLordaria.instance.GetBuddie().mask;
			dolphinSprite.m_Clamp = PlayerStatsLordaria.instance.GetBuddie().clamp;
			dolphinSprite.grayScale = true;
			dolphinSprite.m_grayIntensity =  PlayerStatsLordaria.instance.GetBuddie().grayIntensity;
			dolphinSprite.m_maskRange =  PlayerStatsLordaria.instance.GetBuddie().maskRange;
			dolphinSprite.color = PlayerStatsLordaria.instance.GetBuddie().colorbuddy;
			dolphinSprite.color2 = PlayerStatsLordaria.instance.GetBuddie().colorbuddy2;
			// Passes the clamped shield and the starting life to the shield display.
			eccopowersupport.StartProtect(eccoshield, maxlife);
		}
		else
		{
			eccoshield = 0;
		}
		// With no powerup 1 companion, the shield is 0, so SetLife sends all damage to life.
		maxshield = eccoshield;
	}
	/// <summary>
	/// Hides both hot-zone sprites, both arrow buttons and the combo clock together. It is used for
	/// early tutorial steps and at defeat.
	/// </summary>
	public void DisableHotZone()
	{
		flipSprite.SetActive(false);
		rotateSprite.SetActive(false);
		rightbtn.gameObject.SetActive(false);
		leftbtn.gameObject.SetActive(false);
		gamemanager.GetCombo().clock.SetActive(false);
	}

	/// <summary>
	/// Shows the stage popup with either the boss text, "stage" plus a running number, or the
	/// special-stage text.
	/// </summary>
	public void ShowLevel()
	{
		stagepopup.SetActive(true);
		string levelSTR = string.Empty;

		// The saved world string must match a WorldLevels name exactly, or Enum.Parse throws.
		WorldLevels _world = (WorldLevels)(int)Enum.Parse(typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());
		int _level = 0;
		// The number shown keeps counting across worlds: world 2 adds 21 and world 3 adds 38.
		// Level 5 of world 2 shows as 26. Every other world uses the raw level.
		switch(_world)
		{
		case WorldLevels.world1:
			_level = SaveLoadLordaria.GetActualWorldLevel();
			break;
		case WorldLevels.world2:
			_level = SaveLoadLordaria.GetActualWorldLevel() + 21;
			break;
		case WorldLevels.world3:
			_level = SaveLoadLordaria.GetActualWorldLevel() + 38;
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
		// A boss stage takes priority over the world. Worlds outside 1 to 5 get the special-stage
		// text with no number.
		if (SaveLoadLordaria.GetBoss())
		{
			levelSTR = "txt_bossfight";

			stagelabel.text = lang.GetRow (levelSTR)._TEXT;
		}
		else if (_world == WorldLevels.world1 || _world == WorldLevels.world2 || _world == WorldLevels.world3 || _world == WorldLevels.world4 || _world == WorldLevels.world5)
		{
			levelSTR = "txt_stage";

			stagelabel.text = lang.GetRow (levelSTR)._TEXT + " " + _level;

		}
		else
		{
			levelSTR = "txt_specialstage";

			stagelabel.text = lang.GetRow (levelSTR)._TEXT;
		}
	}

	#endregion

	/// <summary>
	/// Sets the new score text and starts a color fade. Each call starts its own coroutine, so
	/// rapid calls leave several fades running.
	/// </summary>
	public void SetScore(string _score)
	{
		scorelabel.text = _score;
		scorelabel.color = coloranim;
		StartCoroutine(ColorAnim());
	}
	/// <summary>
	/// Blue goes up by 0.0025 each frame from 0, so the label fades from yellow to white in about
	/// 400 frames and then stops.
	/// </summary>
	private IEnumerator ColorAnim()
	{
		float _aux = 0f;
		while(scorelabel.color.b <= 1f)
		{
			_aux += 0.0025f;
			scorelabel.color = new Color(1, 1, _aux, 1);
			yield return null;
		}
	}
	/// <summary>
	/// Applies a life change. A negative value is damage and a positive value is healing. Damage
	/// only records the counters here; the blocks fall later in FallBlocks.
	/// </summary>
	public void SetLife(int _lifetoadd, bool _shieldbreak)
	{

		// With the powerup 5 companion and charges left, the hit size is stored so FallBlocks can
		// give one point of the hit back.
		if(PlayerStatsLordaria.instance.GetBuddie() != null && PlayerStatsLordaria.instance.GetBuddie().powerupID == 5 && gamemanager.GetPowerUps().buddiePowerupsCount > 0)
		{

			jellyfishtrigger = true;
			uihelper = (_lifetoadd * -1);

		}
		// While the powerup 1 shield has points, damage drains only the shield, and a positive
		// value changes nothing.
		if(PlayerStatsLordaria.instance.GetBuddie() != null && PlayerStatsLordaria.instance.GetBuddie().powerupID == 1 && eccoshield > 0)
		{
			if(_lifetoadd < 0)
			{
				eccoshield = eccoshield + _lifetoadd;
				fallshields = _lifetoadd;
				shield = true;
			}

		}
		else
		{
			shield = false;
			lifepoints = lifepoints + _lifetoadd;

			// Healing is capped at the player's maximum life.
			if(lifepoints > PlayerStatsLordaria.instance.GetMaxLife())
			{
				lifepoints = PlayerStatsLordaria.instance.GetMaxLife();
			}
				if(_lifetoadd < 0)
				{
					fallblocks = _lifetoadd; 
					// _shieldbreak is true when FallBlocks sends on damage that went past the
					// shield; that path must drop the blocks itself. Otherwise DamageFX is
					// expected to start the fall.
					if(_shieldbreak)
					{
						StartCoroutine(FallBlocks());
					}
				}

		}

	}

	/// <summary>
	/// Starts the full damage sequence: flash, shake, HP bar animation, then the blocks fall.
	/// </summary>
	public void DamageFX()
	{
		StartCoroutine(DelayDamageFX());
	}
	/// <summary>
	/// Same flash and shake without the delayed fall. It sets the non-ice color.
	/// </summary>
	public void BossDamageFX()
	{
		damagefx.SetActive(true);
		damgecolor.SetBool("ice", false);
		gamemanager.GetCameraLordaria().ShakeError();
	}
    public void IceDamage()
    {
        damagefx.SetActive(true);
        damgecolor.SetBool("ice", true);
    }
	/// <summary>
	/// The 1.5 s and 0.5 s waits give SetLife time to fill the counters before FallBlocks reads
	/// them.
	/// </summary>
	private IEnumerator DelayDamageFX()
	{

		damagefx.SetActive(true);
		damgecolor.SetBool("ice", false);
		gamemanager.GetCameraLordaria().ShakeError();
		yield return new WaitForSeconds(1.5f);
		HPBarAnim.SetTrigger("damage");

		yield return new WaitForSeconds(0.5f);
		StartCoroutine(FallBlocks());


	}
	/// <summary>
	/// Drops the blocks for the latest hit, one every 0.2 s. It then checks the tutorial prompt and
	/// defeat.
	/// </summary>
	private IEnumerator FallBlocks()
	{
		if(shield)
		{
			// fallshields is stored negative by SetLife and is turned positive here to use as a
			// count.
			fallshields *= -1;

				// Shield blocks fall from totalfallshields upward, stopping at an inactive block
				// or when this hit's count is used up.
				for(int i = totalfallshields; i < PlayerStatsLordaria.instance.GetLife() ;i++)
				{
					if(blocksbar[i].activeSelf)
					{
						if(i < fallshields + totalfallshields)
						{
							blocksbaranim[i].enabled = true;
							blocksbaranim[i].SetBool("isdolphin", true);
							blocksbaranim[i].SetTrigger("fall");
						}
						else
						{
							break;
						}
					}
					else
					{
						break;
					}
					yield return new WaitForSeconds(0.2f);
				}
				// Damage beyond the shield is sent to life. For example, with life 10,
				// totalfallshields 9 and a hit of 2, totalfallshields becomes 11, so SetLife(-1,
				// true) runs. By then the shield is negative, so the life branch takes it and
				// starts a new fall.
				totalfallshields += fallshields;
				if(totalfallshields > PlayerStatsLordaria.instance.GetLife())
				{
					int _life = totalfallshields - PlayerStatsLordaria.instance.GetLife();
					yield return new WaitForSeconds(0.3f);

					SetLife(-_life, true);
					yield break;
				}
		}
		else
		{
			// From here on, fallblocks is a positive count of life blocks to drop, starting at
			// index totalfallblocks.
			fallblocks *= -1;
			
			for(int i = totalfallblocks; i < blocksbaranim.Length ;i++)
			{
				if(blocksbar[i].activeSelf)
				{
					// The last block of the hit plays the water fall and gives one point back. For
					// example, with totalfallblocks 2 and a hit of 3, blocks 2 and 3 fall
					// normally, block 4 plays the water fall, and fallblocks drops to 2. The next
					// block is then out of range, and totalfallblocks ends at 4. One powerup
					// charge is used.
					if(PlayerStatsLordaria.instance.GetBuddie() != null && PlayerStatsLordaria.instance.GetBuddie().powerupID == 5 && jellyfishtrigger && i == totalfallblocks + uihelper - 1 && gamemanager.GetPowerUps().buddiePowerupsCount > 0) 
					{

						blocksbaranim[i].enabled = true;
						blocksbaranim[i].SetBool("iswater", true);
						blocksbaranim[i].SetTrigger("fall");
						jellyfishtrigger = false;
						lifepoints ++;
						fallblocks --;
						yield return new WaitForSeconds(0.2f);
						gamemanager.GetPowerUps().PowerupFX();
						gamemanager.GetPowerUps().buddiePowerupsCount--;
					}
					else if(i < fallblocks + totalfallblocks) 
					{
						blocksbaranim[i].enabled = true;
						blocksbaranim[i].SetBool("iswater", false);
						blocksbaranim[i].SetBool("isdolphin", false);
						blocksbaranim[i].SetTrigger("fall");
					}
					else
					{
						break;
					}
				}
				else
				{
					break;
				}
				yield return new WaitForSeconds(0.2f);
			}
			// Moves the start index past the blocks that fell. Heals move it back.
			totalfallblocks += fallblocks;

		}
		yield return new WaitForSeconds(0.2f);
		HPBarAnim.SetTrigger("back");

		// Set at each fall while life is at zero, so life healed after a second chance counts again.
		defeat = lifepoints <= 0;

		// One-time prompt: tutorial step 4 not yet shown, game not over, still alive, at most 3
		// points lost (with maxlife 10, life 7 qualifies and 6 does not), and world 1 past level
		// 5. It pauses control, calls SetPowerUpHeal(2) and refreshes the powerup HUD.
		if(!SaveLoadLordaria.GetTutorialTriggered(4) && gamemanager.gamecontrol != GameController.end  && lifepoints > 0 && (maxlife <= lifepoints + 3) && SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) > 5)
		{
			print("AQUIIIIIIII");
			gamemanager.gamecontrol = GameController.wait;
			SaveLoadLordaria.SetPowerUpHeal(2);
			firstExp.SetTrigger("corfirst");
			gamemanager.GetPowerUps().UpdatePowerUpHud();

		}
		// The first defeat hides the bar and offers a second chance. A defeat after a second
		// chance has been given ends the run.
		if(defeat)
		{
			lifeanim.SetTrigger("invisible");
			yield return new WaitForSeconds(0.2f);

			if(isSecondChance)
			{
				ConfirmedGameOver();
			}
			else
			{
				GiveSecondChance();
			}
		}
	}

	/// <summary>
	/// Clears isSecondChance before telling the game manager about the defeat.
	/// </summary>
	void ConfirmedGameOver()
	{
		DisableHotZone();
		isSecondChance = false;
		gamemanager.Defeat();
	}

	/// <summary>
	/// Sets isSecondChance first, so the next defeat goes to ConfirmedGameOver.
	/// </summary>
	void GiveSecondChance()
	{
		Debug.Log ("GiveSecondChance()");
		isSecondChance = true;
		hotZoneShown = Array.FindAll(new GameObject[] { flipSprite, rotateSprite, rightbtn, leftbtn, gamemanager.GetCombo().clock }, control => control.activeSelf);
		DisableHotZone();
		gamemanager.SecondChance();
	}

	/// <summary>
	/// Shows the controls that were shown before the defeat, so the tower turns again.
	/// </summary>
	public void ShowHotZoneAgain()
	{
		foreach(GameObject control in hotZoneShown)
		{
			control.SetActive(true);
		}
	}

	/// <summary>
	/// Heals only when below maxlife. For example, with maxlife 10, life 6, totalfallblocks 4 and a
	/// heal of 3, life becomes 9, totalfallblocks becomes 1, and blocks 1, 2 and 3 play the recover
	/// animation. If the heal would pass maxlife, life is set to maxlife and the index to 0.
	/// </summary>
	public void HealPowerUp(int _healAmount)
	{
		Debug.Log ("HealPowerUp");

		if(lifepoints < maxlife)
		{
			if(lifepoints + _healAmount > maxlife)
			{
				lifepoints = maxlife;
				totalfallblocks = 0;
			}
			else
			{
				lifepoints += _healAmount;
				totalfallblocks -= _healAmount;
			}

			// Recovers as many active blocks as the heal amount, starting from the new start
			// index. Inactive blocks are skipped without using up any of the heal.
			for (int i = totalfallblocks; i < blocksbaranim.Length; i++) 
			{
				if(blocksbar[i].activeSelf)
				{
					if(_healAmount > 0)
					{
						blocksbaranim[i].enabled = true;
						blocksbaranim[i].SetBool("isdolphin", false);
						blocksbaranim[i].SetTrigger("boostrecover");
						_healAmount -= 1;
					}
					else
					{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Sets life to the heal amount, capped at maxlife, no matter what life was before.
	/// </summary>
	public void HealSecondChance(int _healAmount)
	{
		lifepoints = 0;

		if(lifepoints + _healAmount > maxlife)
		{
			lifepoints = maxlife;
		}
		else
		{
			lifepoints += _healAmount;
		}
		int _heal = _healAmount;
		// The recover animation walks downward from index Length minus the heal. With 10 blocks
		// and a heal of 3, it starts at 7 and plays on three active blocks. The loop stops before
		// index 0.
		int blocksBarTotal =  blocksbaranim.Length - _healAmount;
		
		for (int i = blocksBarTotal; i > 0; i--) 
		{
			if(blocksbar[i].activeSelf)
			{
				if(_heal > 0)
				{
					blocksbaranim[i].enabled = true;
					blocksbaranim[i].SetBool("isdolphin", false);
					blocksbaranim[i].SetTrigger("boostrecover");
					_heal -= 1;
				}
				else
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Shows the lowest bomb countdown in the HUD and remembers that bomb. With no bombs, it closes
	/// the counter.
	/// </summary>
	public void BombFX()
	{
		if (gamemanager == null)
			gamemanager = FindObjectOfType<GameManager> ();
		if (gamemanager.GetTower () != null) {
			var _list = gamemanager.GetTower ().GetBlockBombList ();
			// The lowest value starts at 1000. Only a cooldown below the current lowest replaces
			// it, so among equal cooldowns the first one in the list is kept.
			var _value = 1000;
			_slot = null;
			_nexttoexplode = false;
			_isFace = false;
			if (_list != null && _list.Count > 0) {
				
				for(int i = 0; i < _list.Count; i++)
				{
					if(_value > _list[i].bombcooldown)
					{
						_value = _list[i].bombcooldown;
						_slot = _list[i];
					}
					// Any bomb at 1 turns on the tower warning used by FindBombRotate.
					if(_list[i].bombcooldown == 1)
					{
						_nexttoexplode = true;
					}
				}
				bombUI.SetActive(true);
				bombanim.SetTrigger("count");
				bombLabel.text = _value.ToString();
			} else {
				BombFXClose();		
			}
		}
	}

	/// <summary>
	/// Run after the tower turns. When a bomb is about to explode, it closes the tower warning if
	/// that bomb is on the face in view and opens it otherwise. It does nothing while a piece is
	/// being dragged or before BombFX has picked a bomb.
	/// </summary>
	public void FindBombRotate()
	{
		if (gamemanager.gamecontrol == GameController.draggingpiece)
			return;
		
		if (_slot == null)
			return;
		
		if (gamemanager.GetTower () != null) {
			var _list = gamemanager.GetTower ().GetBlockBombList ();
			if (_list != null && _list.Count > 0) {
				// The face test uses the bomb chosen by the last BombFX call, not the list read
				// just above.
				if (_slot.face == gamemanager.GetTower ().currentFace)
					_isFace = true;
				else
					_isFace = false;

				if(_nexttoexplode)
				{
					if(_isFace)
						CloseFXBombTower();
					else
						OpenFXBombTower();
				}
			}
		}
	}

	/// <summary>
	/// Both warning methods fire the same "right" trigger. The "closeR" bool chooses between the
	/// closing and opening animation. The object is activated first, since an inactive Animator
	/// ignores parameters.
	/// </summary>
	public void CloseFXBombTower()
	{
		if (!bombTowerFX.activeSelf)
			bombTowerFX.SetActive (true);

		bombTowerFXAnim.SetBool ("closeR", true);
		bombTowerFXAnim.SetTrigger ("right");
	}

	/// <summary>
	/// Also re-enables the animator in case it was disabled.
	/// </summary>
	public void OpenFXBombTower()
	{
		if (!bombTowerFX.activeSelf)
			bombTowerFX.SetActive (true);
		
		if(!bombTowerFXAnim.isActiveAndEnabled)
			bombTowerFXAnim.enabled = true;

		bombTowerFXAnim.SetBool ("closeR", false);
		bombTowerFXAnim.SetTrigger ("right");
	}

	public void CloseBombFXGameObject()
	{
		if (bombTowerFX.activeSelf)
			bombTowerFX.SetActive (false);
	}

	/// <summary>
	/// The close trigger is fired only when the counter is showing.
	/// </summary>
	public void BombFXClose()
	{
		if(bombUI.activeSelf)
			bombanim.SetTrigger ("close");
	}

	public void CanvasON()
	{
		canvasanim.Play ("Open");
	}
	public void CanvasOFF()
	{
		canvasanim.Play ("Close");
	}
	/// <summary>
	/// Checks the current level, not the world 1 progress that StartUI uses for the bar's
	/// visibility.
	/// </summary>
	public void CloseHP()
	{
		if (SaveLoadLordaria.GetActualWorldLevel () >= 3) {
			lifeanim.SetTrigger ("invisible");
		}
	}

	/// <summary>
	/// The tower's swipe flag is cleared before every button rotation or flip.
	/// </summary>
	public void ONClickRotateLeft()
	{		
		gamemanager.GetTower().swipe = false;
		gamemanager.GetPieceManager().RotateAllPiecestoLeft();
	}
	public void ONClickRotateRight()
	{
		gamemanager.GetTower().swipe = false;
		gamemanager.GetPieceManager().RotateAllPiecestoRight();
	}

	public void ONClickFlip()
	{

		gamemanager.GetTower().swipe = false;
		gamemanager.GetPieceManager().FlipAllPieces();
	}
	/// <summary>
	/// Resyncs the shown life from player stats. It does not redraw the blocks or change the fall
	/// indices.
	/// </summary>
	public void ONHealUP()
	{
		lifepoints = gamemanager.GetPlayerStats().GetLife();
	}
	/// <summary>
	/// Fills the pause screen: a stage label built the same way as ShowLevel, both mission texts
	/// with completion marks, then the companion panel.
	/// </summary>
	public void ONCheckMissionProgress()
	{
		WorldLevels _world = (WorldLevels)(int)Enum.Parse(typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());
		string levelSTR = string.Empty;
		int _level = 0;
		switch(_world)
		{
		case WorldLevels.world1:
			_level = SaveLoadLordaria.GetActualWorldLevel();
			break;
		case WorldLevels.world2:
			_level = SaveLoadLordaria.GetActualWorldLevel() + 21;
			break;
		case WorldLevels.world3:
			_level = SaveLoadLordaria.GetActualWorldLevel() + 38;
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
		if (SaveLoadLordaria.GetBoss())
		{
			levelSTR = "txt_bossfight";
			stagelabelpause.text = lang.GetRow (levelSTR)._TEXT;
		}
		else if (_world == WorldLevels.world1 || _world == WorldLevels.world2 || _world == WorldLevels.world3 || _world == WorldLevels.world4 || _world == WorldLevels.world5)
		{
			levelSTR = "txt_stage";
			stagelabelpause.text = lang.GetRow (levelSTR)._TEXT + " " + _level;
		}
		else
		{
			levelSTR = "txt_specialstage";
			stagelabelpause.text = lang.GetRow (levelSTR)._TEXT;
		}

		{
			switch(_world)
			{
			case WorldLevels.world1:
				// Level sheet rows are keyed "nivel_" plus the level plus "_define". Each mission
				// string is split on underscores.
				string[] _mission1 = Google2u.LordariaLevels_mundo1.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split ('_');
				string[] _mission2 = Google2u.LordariaLevels_mundo1.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split ('_');

				// The first two parts form the text key. With more parts, [X] becomes a species
				// text and [Y] an evolution text. For example, "a_b_c_d" reads key "a_b",
				// "buddie_specie_c" and "buddie_evolution_form_d".
				if (_mission1.Length > 2) {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission1 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission1 [3])._TEXT);  
				} else {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT;
				}
				if (_mission2.Length > 2) {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission2 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission2 [3])._TEXT);  
				} else {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT;
				}

				// A completed mission only turns its mark on. Marks are not switched off here.
				if(gamemanager.GetMission().GetCompletedMisson(_mission1))
				{
					firstmission.enabled=true;
				}
				if(gamemanager.GetMission().GetCompletedMisson(_mission2))
				{
					secondmission.enabled=true;
				}
				break;
			case WorldLevels.world2:
				_mission1 = Google2u.LordariaLevels_mundo2.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split ('_');
				_mission2 = Google2u.LordariaLevels_mundo2.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split ('_');
				if (_mission1.Length > 2) {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission1 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission1 [3])._TEXT);  
				} else {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT;
				}
				if (_mission2.Length > 2) {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission2 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission2 [3])._TEXT);  
				} else {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT;
				}
				
				if(gamemanager.GetMission().GetCompletedMisson(_mission1))
				{
					firstmission.enabled=true;
				}
				if(gamemanager.GetMission().GetCompletedMisson(_mission2))
				{
					secondmission.enabled=true;
				}
				break;
			case WorldLevels.world3:
				_mission1 = Google2u.LordariaLevels_mundo3.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split ('_');
				_mission2 = Google2u.LordariaLevels_mundo3.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split ('_');
				if (_mission1.Length > 2) {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission1 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission1 [3])._TEXT);  
				} else {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT;
				}
				if (_mission2.Length > 2) {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission2 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission2 [3])._TEXT);  
				} else {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT;
				}
				
				if(gamemanager.GetMission().GetCompletedMisson(_mission1))
				{
					firstmission.enabled=true;
				}
				if(gamemanager.GetMission().GetCompletedMisson(_mission2))
				{
					secondmission.enabled=true;
				}
				break;
			// Worlds 4 and 5, and adjacency worlds 4 and 5, leave the mission labels as they were.
			case WorldLevels.world4:
				break;
			case WorldLevels.world5:
				break;
			case WorldLevels.worldAdjacency1:
				// Adjacency rows also put the world letter before the level number in the key.
				_mission1 = Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split ('_');
				_mission2 = Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split ('_');
				if (_mission1.Length > 2) {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission1 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission1 [3])._TEXT);  
				} else {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT;
				}
				if (_mission2.Length > 2) {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission2 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission2 [3])._TEXT);  
				} else {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT;
				}
				
				if(gamemanager.GetMission().GetCompletedMisson(_mission1))
				{
					firstmission.enabled=true;
				}
				if(gamemanager.GetMission().GetCompletedMisson(_mission2))
				{
					secondmission.enabled=true;
				}
				break;
			case WorldLevels.worldAdjacency2:
				_mission1 = Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split ('_');
				_mission2 = Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split ('_');
				if (_mission1.Length > 2) {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission1 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission1 [3])._TEXT);  
				} else {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT;
				}
				if (_mission2.Length > 2) {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission2 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission2 [3])._TEXT);  
				} else {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT;
				}
				
				if(gamemanager.GetMission().GetCompletedMisson(_mission1))
				{
					firstmission.enabled=true;
				}
				if(gamemanager.GetMission().GetCompletedMisson(_mission2))
				{
					secondmission.enabled=true;
				}
				break;
			case WorldLevels.worldAdjacency3:
				_mission1 = Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission1.Split ('_');
				_mission2 = Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow ("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_mission2.Split ('_');
				if (_mission1.Length > 2) {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission1 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission1 [3])._TEXT);  
				} else {
					firstmissionlabel.text = lang.GetRow (_mission1 [0] + "_" + _mission1 [1])._TEXT;
				}
				if (_mission2.Length > 2) {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT.Replace ("[X]", lang.GetRow ("buddie_specie_" + _mission2 [2])._TEXT)
                        .Replace ("[Y]", lang.GetRow ("buddie_evolution_form_" + _mission2 [3])._TEXT);  
				} else {
					secondmissionlabel.text = lang.GetRow (_mission2 [0] + "_" + _mission2 [1])._TEXT;
				}
				
				if(gamemanager.GetMission().GetCompletedMisson(_mission1))
				{
					firstmission.enabled=true;
				}
				if(gamemanager.GetMission().GetCompletedMisson(_mission2))
				{
					secondmission.enabled=true;
				}
				break;
			case WorldLevels.worldAdjacency4:
				break;
			case WorldLevels.worldAdjacency5:
				break;
			}
			// The companion panel is filled for every world, even those that skip missions.
			BuddyDescription();
		}
	}

	/// <summary>
	/// Copies the equipped companion's portrait, colors, name and the description keyed by its ID
	/// into the pause panel. With no companion, it sets the pause animator's hasbuddie to false.
	/// </summary>
	public void BuddyDescription()
	{
		if(PlayerStatsLordaria.instance.GetBuddie() != null)
		{
			imagebuddy.sprite = PlayerStatsLordaria.instance.GetBuddie().loadedimage;
			imagebuddy.material = PlayerStatsLordaria.instance.GetBuddie().loadedmaterial;
			imagebuddy.mask = PlayerStatsLordaria.instance.GetBuddie().mask;
			imagebuddy.m_Clamp = PlayerStatsLordaria.instance.GetBuddie().clamp;
			imagebuddy.grayScale = true;
			imagebuddy.m_grayIntensity =  PlayerStatsLordaria.instance.GetBuddie().grayIntensity;
			imagebuddy.m_maskRange =  PlayerStatsLordaria.instance.GetBuddie().maskRange;
			imagebuddy.color = PlayerStatsLordaria.instance.GetBuddie().colorbuddy;
			imagebuddy.color2 = PlayerStatsLordaria.instance.GetBuddie().colorbuddy2;
	
			 buddydesc.text = lang.GetRow (PlayerStatsLordaria.instance.GetBuddie().buddieID)._TEXT;
			 	
			 buddyname.text = PlayerStatsLordaria.instance.GetBuddie().buddyname;

		}
		else
		{
			poppauseanim.SetBool("hasbuddie", false);
		}
	}

	public int GetLifePoints()
	{

		return lifepoints;
	}
}
