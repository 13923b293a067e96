/*
 * Collects end-of-level bonus rewards, shows them and pays them out. During play the SetExtra
 * methods add gold, energy, pearl or magic-wand amounts to running totals, raise a per-type
 * display flag and count each reward type once toward the prize count. Gold and pearl amounts come
 * from the current level's row in per-world spreadsheet tables, and SetExtraMagic rolls a random
 * reward. SendLootUI shows the flagged rewards, and SendLoot stores the totals and reports them to
 * analytics. UnlockLoot pays out by spending a key or opens the store key offer, while AdvUnlock
 * pays out and records a weekly key time seven days after server time.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Loot : MonoBehaviour
{
    /// <summary>
    /// Running reward totals built up by the SetExtra methods and paid by SendLoot; nothing here
    /// resets them.
    /// </summary>
    public int goldextra;
    public int energyextra;
    public int pearlextra;
    public int magicextra;
    GameManager gamemanager;
    /// <summary>
    /// Set the first time each reward type is granted, so lootprizes counts distinct types rather
    /// than grants.
    /// </summary>
    bool goldBonus;
    bool pearlBonus;
    bool energyBonus;
    bool magicBonus;
    /// <summary>
    /// Weights out of 100 for SetExtraMagic's roll. With the defaults, 0 to 69 gives gold, 70 to 79
    /// pearl, 80 to 84 energy and 85 to 99 the magic-wand branch.
    /// </summary>
    [Header("Magic Percentages")]
    public int goldperc = 70;
    public int peralperc = 10;
    public int energy = 5;
    public int magicwand = 15;
    public GameObject energyimage;
    public GameObject pearlimage;
    public GameObject goldimage;
    public GameObject magicwandimage;

    public RectTransform energyimageRect;
    public RectTransform pearlimageRect;
    public RectTransform goldimageRect;
    public RectTransform magicwandimageRect;

    public Text energylabel;
    public Text pearllabel;
    public Text goldlabel;
    public Text magicwandlabel;
    public Animator lootanim;
    /// <summary>
    /// Number of distinct reward types granted, passed to the animator as qnt.
    /// </summary>
    int lootprizes;
    public Animator keyanimator;
    WorldLevels world;
    private int maxenergy = 34;
    public int prizegoldextra;
    public int prizeenergyextra;
    public int prizepearlextra;
    public int prizemagicextra;

    /// <summary>
    /// True on the adjacency worlds, set in Start.
    /// </summary>
    bool _letterLevel;
    /// <summary>
    /// Per-type flags telling SendLootUI which rewards to show; cleared after each display.
    /// </summary>
    bool energyui;
    bool pearlui;
    bool goldui;
    bool magicwandui;

    /// <summary>
    /// Start must run before the SetExtra methods, since they switch on world. World is parsed from
    /// the saved world name, and a name not in WorldLevels makes Enum.Parse throw.
    /// </summary>
    void Start()
    {
        gamemanager = FindObjectOfType<GameManager>();
        world = (WorldLevels)Enum.Parse(typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());

        switch (world)
        {
            case WorldLevels.worldAdjacency1:
            case WorldLevels.worldAdjacency2:
            case WorldLevels.worldAdjacency3:
            case WorldLevels.worldAdjacency4:
            case WorldLevels.worldAdjacency5:
                _letterLevel = true;
                break;
            default:
                _letterLevel = false;
                break;
        }
    }

    /// <summary>
    /// Adds the gold value from the current level's table row. Normal worlds use the key nivel_
    /// plus level plus _define; adjacency worlds insert the world letter before the level. Worlds 4
    /// and 5 and adjacencies 4 and 5 have no table here, so they add 0 while still counting the
    /// prize.
    /// </summary>
    public void SetExtraGold()
    {
        if (!goldBonus)
        {
            lootprizes++;
            goldBonus = true;
        }
        _packLevelObjPowerup pow;
        float val = 0;
        switch (world)
        {
            case WorldLevels.world1:
                pow = Google2u.LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                // The float is truncated when added at the end: a table value of 12.9 adds 12.
                val = float.Parse(pow._valor_gold);
                break;
            case WorldLevels.world2:
                {
                    pow = Google2u.LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = float.Parse(pow._valor_gold);
                    break;
                }
            case WorldLevels.world3:
                {
                    pow = Google2u.LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = float.Parse(pow._valor_gold);
                    break;
                }
            case WorldLevels.world4:
                {
                    break;
                }
            case WorldLevels.world5:
                {
                    break;
                }
            case WorldLevels.worldAdjacency1:
                {
                    pow = Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = float.Parse(pow._valor_gold);
                    break;
                }
            case WorldLevels.worldAdjacency2:
                {
                    pow = Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = float.Parse(pow._valor_gold);
                    break;
                }
            case WorldLevels.worldAdjacency3:
                {
                    pow = Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = float.Parse(pow._valor_gold);
                    break;
                }
            case WorldLevels.worldAdjacency4:
                {
                    break;
                }
            case WorldLevels.worldAdjacency5:
                {
                    break;
                }
            default:
                break;
        }
        goldextra += (int)val;
        goldui = true;
    }

    /// <summary>
    /// The energy bonus is always one point per call, with no table lookup.
    /// </summary>
    public void SetExtraEnergy()
    {
        if (!energyBonus)
        {
            lootprizes++;
            energyBonus = true;
        }
        energyextra++;
        energyui = true;
    }

    /// <summary>
    /// Same table lookup as SetExtraGold, but the pearl column is parsed as an integer.
    /// </summary>
    public void SetExtraPearl()
    {
        if (!pearlBonus)
        {
            lootprizes++;
            pearlBonus = true;
        }

        _packLevelObjPowerup pow;
        int val = 0;
        switch (world)
        {
            case WorldLevels.world1:
                pow = Google2u.LordariaLevels_mundo1.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                val = int.Parse(pow._valor_pearl);
                break;
            case WorldLevels.world2:
                {
                    pow = Google2u.LordariaLevels_mundo2.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = int.Parse(pow._valor_pearl);
                    break;
                }
            case WorldLevels.world3:
                {
                    pow = Google2u.LordariaLevels_mundo3.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = int.Parse(pow._valor_pearl);
                    break;
                }
            case WorldLevels.world4:
                {
                    break;
                }
            case WorldLevels.world5:
                {
                    break;
                }
            case WorldLevels.worldAdjacency1:
                {
                    pow = Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = int.Parse(pow._valor_pearl);
                    break;
                }
            case WorldLevels.worldAdjacency2:
                {
                    pow = Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = int.Parse(pow._valor_pearl);
                    break;
                }
            case WorldLevels.worldAdjacency3:
                {
                    pow = Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + SaveLoadLordaria.GetActualWorldLetter() + SaveLoadLordaria.GetActualWorldLevel() + "_define");
                    val = int.Parse(pow._valor_pearl);
                    break;
                }
            case WorldLevels.worldAdjacency4:
                {
                    break;
                }
            case WorldLevels.worldAdjacency5:
                {
                    break;
                }
            default:
                break;
        }
        // At least one pearl is granted per call, including worlds without a table where val stays
        // 0.
        if (val < 1)
        {
            val = 1;
        }
        pearlextra += val;
        pearlui = true;
    }

    /// <summary>
    /// Rolls 0 to 99 against the cumulative weights and adds one reward. Random.Range with integers
    /// excludes its upper bound, so gold gives 10 to 65 and pearl 1 to 3. Rewards won here raise
    /// lootprizes only through the magic flag, not their own type.
    /// </summary>
    public void SetExtraMagic()
    {
        if (!magicBonus)
        {
            magicBonus = true;
            lootprizes++;
        }

        int magiclootnumber = UnityEngine.Random.Range(0, 100);

        if (magiclootnumber >= 0 && magiclootnumber < goldperc)
        {
            int _n = UnityEngine.Random.Range(10, 66);
            goldextra += _n;
            goldui = true;
            // Gold
        }
        else if (magiclootnumber >= goldperc && magiclootnumber < (goldperc + peralperc))
        {
            int _n = UnityEngine.Random.Range(1, 4);
            pearlextra += _n;
            pearlui = true;
            // Perola

        }
        else if (magiclootnumber >= (goldperc + peralperc) && magiclootnumber < (goldperc + peralperc + energy))
        {
            // Energia
            energyextra++;
            energyui = true;

        }
        else if (magiclootnumber >= (goldperc + peralperc + energy))
        {
            // Wand chance is the tower's actualmaxlines as a percentage of GetMaxLine, with a
            // floor of 10. Integer math: 3 of 20 lines gives 15, and priz from 0 to 15, sixteen of
            // the hundred values, wins the wand.
            int percmagicwand = (gamemanager.GetTower().actualmaxlines * 100) / gamemanager.GetTower().GetMaxLine();
            if (percmagicwand < 10)
            {
                percmagicwand = 10;
            }

            int priz = UnityEngine.Random.Range(0, 100);

            if (priz <= percmagicwand)
            {
                magicextra++;
                magicwandui = true;
                // Varinha magica
            }
            else
            {
                // On a lost wand draw the roll, already 85 or more with the defaults, is
                // re-bucketed with a third of the wand weight (5) added to each upper bound. The
                // gold and pearl tests then fail, 85 to 89 gives energy, and 90 to 99 falls
                // through to gold.
                if (magiclootnumber >= 0 && magiclootnumber < goldperc + magicwand / 3)
                {
                    // Gold
                    int _n = UnityEngine.Random.Range(10, 66);
                    goldextra += _n;
                    goldui = true;
                }
                else if (magiclootnumber >= goldperc && magiclootnumber < (goldperc + peralperc + magicwand / 3))
                {
                    int _n = UnityEngine.Random.Range(1, 4);
                    pearlextra += _n;
                    pearlui = true;
                    // Perola

                }
                else if (magiclootnumber >= (goldperc + peralperc) && magiclootnumber < (goldperc + peralperc + energy + magicwand / 3))
                {
                    // Energia
                    energyextra++;
                    energyui = true;
                }
                else
                {
                    // Gold
                    int _n = UnityEngine.Random.Range(10, 66);
                    goldextra += _n;
                    goldui = true;
                }
            }
        }
        else
        {
            int _n = UnityEngine.Random.Range(10, 66);
            goldextra += _n;
            goldui = true;
        }
    }

    /// <summary>
    /// Shows each flagged reward with its total and moves its icon to the end of its parent, so
    /// with several types the order is energy, pearl, gold, wand. The flags are cleared, so calling
    /// again shows nothing until another SetExtra call, while the totals are kept.
    /// </summary>
    public void SendLootUI()
    {
        if (energyui)
        {
            lootanim.SetInteger("qnt", lootprizes);
            energyimage.SetActive(true);
            energylabel.text = energyextra.ToString();
            energyimageRect.SetAsLastSibling();
        }
        if (pearlui)
        {
            lootanim.SetInteger("qnt", lootprizes);
            pearlimage.SetActive(true);
            pearllabel.text = pearlextra.ToString();
            pearlimageRect.SetAsLastSibling();
        }
        if (goldui)
        {
            lootanim.SetInteger("qnt", lootprizes);
            goldimage.SetActive(true);
            goldlabel.text = goldextra.ToString();
            goldimageRect.SetAsLastSibling();
        }
        if (magicwandui)
        {
            lootanim.SetInteger("qnt", lootprizes);
            magicwandimage.SetActive(true);
            magicwandlabel.text = magicextra.ToString();
            magicwandimageRect.SetAsLastSibling();
        }
        energyui = false;
        magicwandui = false;
        goldui = false;
        pearlui = false;
    }

    /// <summary>
    /// Hands the totals to SaveLoadLordaria: premium energy is read and summed here, while the
    /// other three are passed as they are. Each nonzero total is also sent as a resource source
    /// event through GADataSend.
    /// </summary>
    public void SendLoot()
    {
        SaveLoadLordaria.SetCoins(goldextra);
        SaveLoadLordaria.SetPearl(pearlextra);
        SaveLoadLordaria.SetMagicWand(magicextra);
        SaveLoadLordaria.SetPremiumEnergy(SaveLoadLordaria.GetPremiumEnergy() + energyextra);

        if (goldextra > 0)
        {
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Gold, goldextra, ResourcesItemType.itemLoot, "item26");
        }
        if (pearlextra > 0)
        {
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Pearl, pearlextra, ResourcesItemType.itemLoot, "item27");
        }
        if (magicextra > 0)
        {
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.MagicWand, magicextra, ResourcesItemType.itemLoot, "item25");
        }
        if (energyextra > 0)
        {
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Energy, energyextra, ResourcesItemType.itemLoot, "item28");
        }
    }

    /// <summary>
    /// With a key in stock, one is spent and the loot paid, then the result window buttons and
    /// feedback effects are refreshed. Otherwise the store key offer opens. If a weekly key time is
    /// saved, server time is fetched first and the saved time is deleted once server time has
    /// passed it.
    /// </summary>
    public void UnlockLoot()
    {
        AudioSFX.instance.Click3();

        if (SaveLoadLordaria.GetKey() > 0)
        {
            // SetKey receives -1 here, and the sink event reports one key.
            keyanimator.SetTrigger("unlock");
            SaveLoadLordaria.SetKey(-1);
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, ResourcesCurrencys.Key, 1, ResourcesItemType.itemGameplay, "item12");
            SendLoot();

            ResultWindows resultwindows = FindObjectOfType<ResultWindows>().GetComponent<ResultWindows>();
            resultwindows.UpdateBTN();

            Feedbackfx feedbackfx = FindObjectOfType<Feedbackfx>().GetComponent<Feedbackfx>();
            feedbackfx.ClearFX();
        }
        else if (SaveLoadLordaria.GetAdvWeeklyKey() != null)
        {
            StartCoroutine(DatabaseAcess.instance.Relogio((value) =>
            {
                // The server string is split by position: characters 0 to 9 hold the date with day
                // at 0, month at 3 and year at 6. From 11 on comes the time, with hours, minutes
                // and seconds at 0, 3 and 6.
                string _onlyTime = value.time.Substring(11);
                string _onlyDate = value.time.Substring(0, 10);
                DateTime _today = new DateTime(Int32.Parse(_onlyDate.Substring(6, 4)), Int32.Parse(_onlyDate.Substring(3, 2)), Int32.Parse(_onlyDate.Substring(0, 2)),
                    Int32.Parse(_onlyTime.Substring(0, 2)), Int32.Parse(_onlyTime.Substring(3, 2)), Int32.Parse(_onlyTime.Substring(6, 2)));

                if (_today > DateTime.Parse(SaveLoadLordaria.GetAdvWeeklyKey()))
                {
                    PlayerPrefs.DeleteKey("Lordaria_weeklykey");
                }
                // The store offer opens whether or not the saved weekly time was deleted.
                StoreContextManager storemanager = FindObjectOfType<StoreContextManager>();
                storemanager.ContextKeyloot();
            }));
        }
        else
        {
            StoreContextManager storemanager = FindObjectOfType<StoreContextManager>();
            storemanager.ContextKeyloot();
        }

    }

    /// <summary>
    /// Pays the loot without spending a key, then stores server time plus seven days as the weekly
    /// key time that UnlockLoot compares against. The payout happens before the server reply
    /// arrives.
    /// </summary>
    public void AdvUnlock()
    {
        keyanimator.SetTrigger("unlock");
        SendLoot();
        StartCoroutine(DatabaseAcess.instance.Relogio((value) =>
        {
            string _onlyTime = value.time.Substring(11);
            string _onlyDate = value.time.Substring(0, 10);
            DateTime _today = new DateTime(Int32.Parse(_onlyDate.Substring(6, 4)), Int32.Parse(_onlyDate.Substring(3, 2)), Int32.Parse(_onlyDate.Substring(0, 2)),
                Int32.Parse(_onlyTime.Substring(0, 2)), Int32.Parse(_onlyTime.Substring(3, 2)), Int32.Parse(_onlyTime.Substring(6, 2)));
            SaveLoadLordaria.SetAdvWeeklyKey(_today.AddDays(7).ToString());
        }));
    }
}
