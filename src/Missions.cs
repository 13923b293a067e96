/*
 * Tracks per-level mission flags in a boolean array indexed by mission number. Event methods and
 * EndGameMissions at level end set the flags, and GetCompletedMisson reads them.
 */
using UnityEngine;

public class Missions : MonoBehaviour
{
    GameManager gamemanager;
    bool[] missions;
    int quant;

    [Header("Vida Perdida")]
    int loselife;

    [Header("Encaixes Perfeitos")]
    int trengas;
    int superttrenga;
    int ultratrenga;
    int megatrenga;

    [Header("Time")]
    float gametime;

    [Header("Powerups")]
    int powerups;

    [Header("Peças Finas")]
    int finepieces;
    int totalfinepieces;
    int bombs;

    void Start()
    {
        gamemanager = FindObjectOfType<GameManager>();
        quant = 15;
        // Sized quant + 1 so mission numbers 1 to 15 index directly. The array exists only after
        // Start, so calls before then throw.
        missions = new bool[quant + 1];
    }

    public void SetCompletedMission(int _quest)
    {
        missions[_quest] = true;
    }

    public bool GetCompletedMisson(int _quest)
    {
        return missions[_quest];
    }

    /// <summary>
    /// Element 1 of the quest data is the mission number. For mission 4 with a buddy set, element 2
    /// must equal the buddy's powerupID and the buddy's saved level must reach element 3 before
    /// mission 4 is marked; other missions are only read.
    /// </summary>
    public bool GetCompletedMisson(string[] _quest)
    {
        if (int.Parse(_quest[1]) == 4 && PlayerStatsLordaria.instance.GetBuddie() != null)
        {
            //missão do super poder   
            if (int.Parse(_quest[2]) == PlayerStatsLordaria.instance.GetBuddie().powerupID && SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID) >= int.Parse(_quest[3]))
            {
                missions[4] = true;
                return missions[int.Parse(_quest[1])];
            }
            else
            {
                return missions[int.Parse(_quest[1])];
            }
        }
        else
        {
            return missions[int.Parse(_quest[1])];
        }
    }

    public void SetLoseLife()
    {
        loselife++;
    }

    /// <summary>
    /// Any single ultra fit completes mission 11.
    /// </summary>
    public void SetUltraTrengas()
    {
        ultratrenga++;
        if (ultratrenga >= 1)
        {
            missions[11] = true;
        }
        else
        {
            missions[11] = false;
        }
    }

    public void SetUltraLordariaSpree(int _sequence)
    {
        if (_sequence >= 5)
        {
            missions[12] = true;
        }
        if (_sequence >= 15)
        {
            missions[13] = true;
        }
    }

    public void CheckBombs()
    {
        bombs++;
    }

    /// <summary>
    /// Thresholds are cumulative: a run of 4 lines marks missions 6, 7 and 8.
    /// </summary>
    public void BrokenLines(int _sequencelines)
    {
        if (_sequencelines >= 2)
        {
            missions[6] = true;
        }

        if (_sequencelines >= 3)
        {
            missions[7] = true;
        }

        if (_sequencelines >= 4)
        {
            missions[8] = true;
        }
    }

    public void SetFinePieces()
    {
        finepieces++;
    }

    public void SetTotalFinePieces()
    {
        totalfinepieces++;
    }

    /// <summary>
    /// In this method flags are only set true, except mission 2, which is reassigned from the lives
    /// lost. With no fine pieces counted, both 9 and 10 are set, since 0 &gt;= 0.
    /// </summary>
    public void EndGameMissions()
    {
        missions[1] = true;

        //setar se acabar com 0
        if (finepieces <= 0)
        {
            missions[9] = true;
        }

        if (finepieces >= totalfinepieces)
        {
            missions[10] = true;
        }

        // Fewer than 3 bombs completes both missions 14 and 15.
        if (bombs < 3)
        {
            missions[14] = true;
        }

        if (bombs < 10)
        {
            missions[15] = true;
        }

        // Mission 2 holds for up to five lives lost; mission 3 needs none.
        if (loselife > 5)
        {
            missions[2] = false;
        }
        else
        {
            missions[2] = true;
        }

        if (loselife <= 0)
        {
            missions[3] = true;
        }
    }
}
