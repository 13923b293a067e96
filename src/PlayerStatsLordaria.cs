/*
 * Holds the player's per-level stats as a persistent singleton: life, max life, extra gold, luck
 * and choice pieces, plus a reference to the active buddy. Awake sets the starting life from the
 * spreadsheet row for the current world and level and caps it at 10. The getters clamp values on
 * read, so the stored values can exceed what callers see.
 */
using UnityEngine;
using System;
using Google2u;

public class PlayerStatsLordaria : MonoBehaviour {

	private Buddies buddies;

	private static PlayerStatsLordaria _instance;

	/// <summary>
	/// Lazily finds or creates the GameObject named PlayerStatsLordaria and ensures it has this
	/// component; AddComponent runs Awake, which also assigns _instance.
	/// </summary>
	public static PlayerStatsLordaria instance{
		get {
			if (_instance == null) {
				//verifica se a instancia existe
				var container = GameObject.Find ("PlayerStatsLordaria");
				if (container == null) {
					//cria a instancia
					container = new GameObject ("PlayerStatsLordaria");
					//cria e adiciona o componente player stats na instancia
					DontDestroyOnLoad( container );
					container.AddComponent<PlayerStatsLordaria> ();
				} else if (container.GetComponent<PlayerStatsLordaria> () == null) {
					container.AddComponent<PlayerStatsLordaria> ();
				}
				_instance = container.GetComponent<PlayerStatsLordaria> ();
			}
			return _instance;
		}
	}

	private int lucky = 1;
	[Header("Atributos")]
	private int life;
	private float extragold;
	private int maxlife;
	private int originallife;
    private int choicepieces;
	private int adventurepoints;

	// Use this for initialization
	void Awake () {
		_instance = this;
		DontDestroyOnLoad(gameObject);

        // The tutorial grants 3 choice pieces; otherwise the player gets 1.
        if(SaveLoadLordaria.GetTutorial())
            choicepieces = 3;
        else
            choicepieces = 1;

        // The saved world string must name a WorldLevels member or Enum.Parse throws. For example,
        // level 3 of world1 reads row nivel_3_define, while adjacency worlds also insert the world
        // letter before the level.
        switch ( (WorldLevels)Enum.Parse(typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW()))
        {
            case WorldLevels.world1:
                life = int.Parse(LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_health);
                break;
            case WorldLevels.world2:
                life = int.Parse(LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_health);
                break;
            case WorldLevels.world3:
                life = int.Parse(LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_health);
                break;
            case WorldLevels.world4:
                // World 4, world 5 and their adjacencies set no value, so life stays at its
                // default of 0.
                break;
            case WorldLevels.world5:
                break;
            case WorldLevels.worldAdjacency1:
                life = int.Parse(LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() +SaveLoadLordaria.GetActualWorldLevel()+ "_define")._level_health);
                break;
            case WorldLevels.worldAdjacency2:
                life = int.Parse(LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_health);
                break;
            case WorldLevels.worldAdjacency3:
                life = int.Parse(LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_health);
                break;
            case WorldLevels.worldAdjacency4:
                break;
            case WorldLevels.worldAdjacency5:
                break;
            default:
                life = int.Parse(LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define")._level_health);
                break;
        }

		// Keeps the uncapped spreadsheet value; GetLife uses it as a floor.
		originallife = life;
		if(life > 10)
			life = 10;
		maxlife = life;	
	}

	public void SetInitialLife()
	{
	}

	//GamePlay;
	public void SetBuddies(Buddies _buddy)
	{
		// Copies every listed field from _buddy onto the Buddies component on this same
		// GameObject, which must already exist there.
		buddies = GetComponent<Buddies>();
		
		buddies.buddieID = _buddy.buddieID;
		buddies.buddyevolutionNextLevel = _buddy.buddyevolutionNextLevel;
		buddies.buddylife = _buddy.buddylife;
		buddies.buddyname = _buddy.buddyname;
		buddies.buddytimerslider = _buddy.buddytimerslider;
		buddies.charimage = _buddy.charimage;
		buddies.clamp = _buddy.clamp;
		buddies.colorbuddy = _buddy.colorbuddy;
		buddies.colorbuddy2 = _buddy.colorbuddy2;
		buddies.grayIntensity = _buddy.grayIntensity;
		buddies.hasmorecolors = _buddy.hasmorecolors;
		buddies.loadedimage = _buddy.loadedimage;
		buddies.loadedmaterial = _buddy.loadedmaterial;
		buddies.mask = _buddy.mask;
		buddies.maskRange = _buddy.maskRange;
		buddies.powerupID = _buddy.powerupID;
		buddies.poweruptimes = _buddy.poweruptimes;
		buddies.urlimage1 = _buddy.urlimage1;
		buddies.urlimage2 = _buddy.urlimage2;
		buddies.urlimage3 = _buddy.urlimage3;
		buddies.urlimask1 = _buddy.urlimask1;
		buddies.urlimask2 = _buddy.urlimask2;
		buddies.urlimask3 = _buddy.urlimask3;
		buddies.urlmaterial = _buddy.urlmaterial;
	}
	
	public void RemoveBuddie()
	{
		// Only drops the reference; the Buddies component itself stays on the GameObject.
		buddies = null;
	}
	
	public Buddies GetBuddie()
	{
		if(buddies != null)
		{
			return buddies;
		}
		else
			return null;
	}

	/// <summary>
	/// Adds to life rather than setting it, caps the total at 10 and makes the result the new
	/// maximum.
	/// </summary>
	public void SetLife(int _life)
	{
            life += _life;
		if(life >= 10)
			life = 10;
		maxlife = life;
	}
	
	public int GetLife()
	{
		if(life > 10)
			life = 10;
		// Never reports less than the starting life capped at 10. For example, originallife 12
		// with life 7 returns 10, originallife 5 with life 3 returns 5, and life 8 with
		// originallife 5 returns 8.
		if(life < originallife){
			if(originallife > 10)
				return 10; 
			else
				return originallife;
	
		}
		return life;
	}
	
	public int GetMaxLife()
	{
		if(maxlife > 10)
			maxlife = 10;
		return maxlife;
	}
	
	/// <summary>
	/// Accumulates without a limit; the cap of 100 is applied only when the value is read.
	/// </summary>
	public void SetExtraGold(float _gold)
	{
		extragold += _gold;
	}

    public float GetExtraGold()
    {
        if (extragold > 100)
            return 100;
        else
            return extragold;
    }

	public void SetLucky(int _lucky)
	{
		// Luck starts at 1, and additions are uncapped until they are read.
		lucky += _lucky;
	}

	public int GetLucky()
	{
		if(lucky > 100)
			return 100;
		else
			return lucky;
	}

    public int GetChoicepieces()
    {
        return choicepieces;
    }
}
