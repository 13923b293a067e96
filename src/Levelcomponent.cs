/*
 * Drives one level button on a level-select map. It labels the button, shows earned stars and a
 * full-clear state through its Animator, locks the button while a saved cooldown time is still
 * ahead of server time, and forwards the choice to the scene's LevelManager. Start labels the
 * button and then calls SetStars. A click goes through ONSelectLevel to SelectLevelDirect, while
 * SelectLevel does the same after a delay inside a coroutine. The shown number, the star lookup
 * number and the save keys all come from world, levelnum and letterPath, so these must match the
 * saved data.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class LevelComponent : MonoBehaviour {

    [Header("LEVEL REFERENCE")]
    public WorldLevels world;
    public int levelnum;
    public bool isLeftSocial;
    public int visualLevelnum;
    public Text levellabel;
    public Text adjlevellabel;
	public string neighbors;
	public GameObject adjcObject;
	/// <summary>
	/// Key suffix for adjacency levels; worlds 1 to 3 pass an empty string instead.
	/// </summary>
	public string letterPath = string.Empty;

    [Header("BOSS LEVEL REFERENCE")]
    public bool isBoss;
    public int bossnum;

    [Header("COOLDOWN LEVEL REFERENCE")]
    public bool isCooldown;
    public bool isChestPrize;
    public float scrollvalueref;

    [Header("ENDLESS")]
    public bool endlessMode;

    private LevelManager levelmanager;
    public GameObject block;
    private Animator staranim;
    public GameObject[] Stars;

    System.DateTime date;

    private float loadleveldelay = 0F;

	void Start () {
        if (levellabel != null)
        {
			// letterPath is uppercased only when a label is assigned, so a component without a
			// label uses it as set in the Inspector for its star and cooldown keys.
			if (letterPath != null) {
				this.letterPath = letterPath.ToUpper ();
			}

            // Worlds 2 and 3 continue the numbering of earlier worlds: world2 adds 21 and world3
            // adds 38, so world2 level 3 shows as 24. visualLevelnum takes the same number, and
            // worlds 4 and 5 set neither.
            switch (world)
                {
                    case WorldLevels.world1:
                       levellabel.text = levelnum.ToString();
                        visualLevelnum = levelnum;
                        break;
                    case WorldLevels.world2:
                        levellabel.text = (levelnum+21).ToString();
                        visualLevelnum = (levelnum+21);
                        break;
                    case WorldLevels.world3:
                        levellabel.text = (levelnum+38).ToString();
                        visualLevelnum = (levelnum + 38);
                        break;
                    case WorldLevels.world4:
                        break;
                    case WorldLevels.world5:
                        break;
                // Adjacency levels show the level number on the extra object and the neighbors
                // string on the main label, and leave visualLevelnum unchanged.
                case WorldLevels.worldAdjacency1:                
                    adjcObject.SetActive(true);
					adjlevellabel.text = levelnum.ToString();
                    levellabel.text = this.neighbors;

                    break;
                case WorldLevels.worldAdjacency2:                
					adjcObject.SetActive(true);
                    adjlevellabel.text = levelnum.ToString();
                    levellabel.text = this.neighbors;

                    break;
                case WorldLevels.worldAdjacency3:                
                    adjcObject.SetActive(true);
					adjlevellabel.text = levelnum.ToString();
                    levellabel.text = this.neighbors;
                    break;
                case WorldLevels.worldAdjacency4:
                    break;
                case WorldLevels.worldAdjacency5:
                    break;
                default:
                       levellabel.text = levelnum.ToString();
                        visualLevelnum = levelnum;
                        break;
                }
		}

        //Get Animator
        staranim = GetComponent<Animator>();
        //Check how many stars we have on that level and set it on the anim
        SetStars();
	}


    /// <summary>
    /// Needs staranim already set, so it must run after Start or GetAnim. If a saved cooldown time
    /// exists, the button becomes clickable once server time reaches it, and the PlayerPrefs entry
    /// named from world, levelnum and letterPath is deleted. Before that time, the button is
    /// disabled and the cooldown trigger fires. With no saved time, nothing changes.
    /// </summary>
    public void CheckCooldown(){
        if (SaveLoadLordaria.GetCooldownLevel(world, levelnum, letterPath) != null) {
            DateTime levelcooldowntimer = DateTime.Parse (SaveLoadLordaria.GetCooldownLevel (world, levelnum, letterPath));
            if (Timer() >= levelcooldowntimer) {
                GetComponent<Button>().interactable = true;
                PlayerPrefs.DeleteKey ("Lordaria_levelpathcooldown_" + world + "_" + levelnum + "_" + letterPath);

            } else {
                GetComponent<Button>().interactable = false;
                staranim.SetTrigger ("cooldown");
            }
        }
    }

    /// <summary>
    /// True only for components flagged isCooldown whose saved time is still later than server
    /// time; the check changes nothing.
    /// </summary>
    public bool isCooldownLevels(){
        if (SaveLoadLordaria.GetCooldownLevel(world, levelnum, letterPath) != null && isCooldown) {
            DateTime levelcooldowntimer = DateTime.Parse (SaveLoadLordaria.GetCooldownLevel (world, levelnum, letterPath));
            if (Timer() >= levelcooldowntimer) {            
                return false;
            } else {            
                return true;
            }    
        }
        return false;
    }

    System.DateTime Timer() {
        // Also keeps the fetched time in date.
        date = SupremeTimer.instance.ServerTime();
        
        return date;
    }

    //If we have a number of stars that are positive
    public void SetStars() {
        // An empty Stars array skips every animator update. Otherwise the saved star total goes to
        // the stars parameter, and fullClear is set once that total reaches Stars.Length on a
        // non-boss level; it is never cleared here.
        if(Stars.Length > 0)
        {
            if(!staranim)
            {
                staranim = GetComponent<Animator>();
            }
            switch (world)
            {
                       
                case  WorldLevels.world1:
                    staranim.SetInteger("stars", SaveLoadLordaria.GetTotalStarsLevel(levelnum, world, ""));
                    if (SaveLoadLordaria.GetTotalStarsLevel(levelnum, world, "") >= Stars.Length && isBoss == false && staranim != null)
                    {
                        staranim.SetBool("fullClear", true);
                    }
                    break;
                case WorldLevels.world2:                
                    // Reads stars with the same +21 offset as the label, so world2 level 3 uses
                    // the total saved for 24.
                    staranim.SetInteger("stars", SaveLoadLordaria.GetTotalStarsLevel(levelnum + 21, world, ""));
                    if (SaveLoadLordaria.GetTotalStarsLevel((levelnum + 21), world, "") >= Stars.Length && isBoss == false && staranim != null)
                    {   
                        staranim.SetBool("fullClear", true);
                    }
                    break;
                case WorldLevels.world3:                
                    staranim.SetInteger("stars", SaveLoadLordaria.GetTotalStarsLevel(levelnum + 38, world, ""));
                    if (SaveLoadLordaria.GetTotalStarsLevel((levelnum + 38), world, "") >= Stars.Length && isBoss == false && staranim != null)
                    {
                      staranim.SetBool("fullClear", true);
                    }
                    break;
                case WorldLevels.world4:                
                    break;
                case WorldLevels.world5:
                    break;
                case WorldLevels.worldAdjacency1:
                    staranim.SetInteger("stars", SaveLoadLordaria.GetTotalStarsLevel(levelnum, world, letterPath));
                    // Adjacency levels read stars under their letterPath and show full clear only
                    // while no cooldown time is saved.
                    if (SaveLoadLordaria.GetTotalStarsLevel(levelnum, world,letterPath) >= Stars.Length && isBoss == false && staranim != null && SaveLoadLordaria.GetCooldownLevel(world, levelnum, letterPath) == null)
                    {
                        staranim.SetBool("fullClear", true);
                    }
                    break;
                case WorldLevels.worldAdjacency2:

                    staranim.SetInteger("stars", SaveLoadLordaria.GetTotalStarsLevel(levelnum, world, letterPath));
                    if (SaveLoadLordaria.GetTotalStarsLevel(levelnum, world, letterPath) >= Stars.Length && isBoss == false && staranim != null && SaveLoadLordaria.GetCooldownLevel(world, levelnum, letterPath) == null)
                    {
                        staranim.SetBool("fullClear", true);
                    }
                    break;
                case WorldLevels.worldAdjacency3:

                    staranim.SetInteger("stars", SaveLoadLordaria.GetTotalStarsLevel(levelnum, world, letterPath));
                    if (SaveLoadLordaria.GetTotalStarsLevel(levelnum, world,letterPath) >= Stars.Length && isBoss == false && staranim != null && SaveLoadLordaria.GetCooldownLevel(world, levelnum, letterPath) == null)
                    {
                        staranim.SetBool("fullClear", true);
                    }
                    break;
                case WorldLevels.worldAdjacency4:
                    break;
                case WorldLevels.worldAdjacency5:
                    break;
                default:
                    // Other worlds write levelnum into the first child Text found.
                    gameObject.GetComponentInChildren<Text>().text = levelnum.ToString();
                    break;
            }
        }
    }

    public IEnumerator SelectLevel(){
        yield return new WaitForSeconds(loadleveldelay);//This is here just for a little delay...
        if (levelmanager == null)
        {
            levelmanager = FindObjectOfType<LevelManager>();
        }

        // Levels 1 to 5 save their number as the tutorial index, but only while the saved world
        // level is 1.
        if (levelnum < 6 && SaveLoadLordaria.GetActualWorldLevel() == 1)
        {
            SaveLoadLordaria.SetTutorialIndex(levelnum);
        }
        // All level settings go straight to LevelManager, which is found once and then cached.
        levelmanager.SelectedLevel(world, levelnum, isBoss, bossnum, letterPath, isCooldown, isChestPrize, endlessMode);
    }

	public void SelectLevelDirect(){
		if (levelmanager == null)
		{
			levelmanager = FindObjectOfType<LevelManager>();
		}

		if (levelnum < 6 && SaveLoadLordaria.GetActualWorldLevel() == 1)
		{
			SaveLoadLordaria.SetTutorialIndex(levelnum);
		}
		levelmanager.SelectedLevel(world, levelnum, isBoss, bossnum, letterPath, isCooldown, isChestPrize, endlessMode);

	}

    public void ONSelectLevel()
    {
        //ONLY FOR DEBUG PURPOSES
        if(Debug.isDebugBuild && levelnum == 1 && world == WorldLevels.world1)
        {
            // Runs only in debug builds when world1 level 1 is chosen, and deletes all three
            // tutorial PlayerPrefs keys in this block.
            PlayerPrefs.DeleteKey("Lordaria_tutoriatriggered"+1);
        
        PlayerPrefs.DeleteKey("Lordaria_tutoriatriggered" + 2);

        PlayerPrefs.DeleteKey("Lordaria_tutorialcompleted");
        }
        // Every level except world1 levels 1 to 4 calls SetTutorial with "true"; those four leave
        // the value untouched.
        if (levelnum <= 4 && world == WorldLevels.world1)
        {
            
        }
        else
        {
            SaveLoadLordaria.SetTutorial("true");
        }

		AudioSFX.instance.SelectLevel ();

        // The block Image is enabled before the level is handed to LevelManager.
        Block();

        SelectLevelDirect();
    }

    public void Block()
    {
        block.GetComponent<Image>().enabled = true;
    }

    /// <summary>
    /// Needs staranim already set; unlike GetAnim, it does not fetch the Animator.
    /// </summary>
    public void ResetOpenState()
    {
        staranim.SetBool("openanim", false);
    }

    #region Get or Sets

    public Animator GetAnim()
    {
        // Fetches the Animator lazily, so this works even before Start has run.
        if (staranim == null)
        {
            staranim = GetComponent<Animator>();
        }
        return staranim;
    }
    #endregion
}
