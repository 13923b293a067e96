/*
 * Tracks a run of combos and the countdown bar that keeps the run open. ComboLordaria lengthens
 * the run and refills the bar. ComboFX records match statistics and picks the tier animation from
 * the run length. WrongLordaria, or the bar emptying in Update, ends the run. A buddy with
 * powerupID 2 adds a crab bar that extends the window after the main bar empties. A buddy with
 * powerupID 3 turns runs of four or more into extra gold.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;

/// <summary>
/// Gerencia os efeitos de combo, 
/// Efeitos de comboFX e a tela de combo.
/// Faz o controle do slider do combo
/// </summary>
public class Combo : MonoBehaviour
{

    // Referencias
    private GameManager gamemanager;
    [Header("Combo Sequencia")]
    public int comboupdatescore = 20;
    /// <summary>
    /// Run length: ComboLordaria raises it, and it returns to 0 whenever the run ends. ComboFX maps
    /// 1 to lordaria, 2 to super, 3 to mega, and 4 or more to ultra.
    /// </summary>
    private int combotrengaspree;
    /// <summary>
    /// True while a combo window is open. When it is false, ComboFX does nothing and Update drains
    /// no bar.
    /// </summary>
    private bool scorebonus;
    private float scorebonustime = 10f;

    [Header("Combo UI")]
    public Animator comboanim;
    public Text comboanimscorelabel, comboLordaria;
    public Image slidervalue;
    public GameObject clock;
    public Animator clockanim;
    public GameObject crabClock;
    public Image crabSlidervalue;
    public GameObject[] octopusGroup;
    public Text octopusGoldLabel;

    [Header("Buddy FX")]
    public Animator buddyAnim;
    public GradientImage buddySprite;
    public Text buddyText;

    string _level = "LEVEL_";

    LanguageManager lang;

    void Start ()
    {
        gamemanager = FindObjectOfType<GameManager>();
        lang = new LanguageManager();
    }

    private float _amountbonus, _percentual, powerupbase;
    private string _buddieID;
    /// <summary>
    /// The buddy ID is read once and reused for every later spreadsheet lookup in this component.
    /// </summary>
    void GetBuddieID ()
    {
        if (string.IsNullOrEmpty(_buddieID))
        {
            _buddieID = PlayerStatsLordaria.instance.GetBuddie().buddieID;
        }
    }

    public void SharkFx ()
    {
        buddyAnim.SetTrigger("shark");
        buddySprite.sprite = PlayerStatsLordaria.instance.GetBuddie().loadedimage;
        buddySprite.material = PlayerStatsLordaria.instance.GetBuddie().loadedmaterial;
        buddySprite.mask = PlayerStatsLordaria.instance.GetBuddie().mask;
        buddySprite.m_Clamp = PlayerStatsLordaria.instance.GetBuddie().clamp;
        buddySprite.grayScale = true;
        buddySprite.m_grayIntensity = PlayerStatsLordaria.instance.GetBuddie().grayIntensity;
        buddySprite.m_maskRange = PlayerStatsLordaria.instance.GetBuddie().maskRange;
        buddySprite.color = PlayerStatsLordaria.instance.GetBuddie().colorbuddy;
        buddySprite.color2 = PlayerStatsLordaria.instance.GetBuddie().colorbuddy2;
    }

    public void ComboLordaria ()
    {
        //AUMENTA O COMBO
        combotrengaspree ++;
        // Each new combo restarts the window from full instead of adding to the time left.
        scorebonustime = 10f;
        scorebonus = true;
        //ANIMA O COMBO
        clock.SetActive(true);
        clockanim.SetTrigger("count");
        comboanim.gameObject.SetActive(true);
        // With scorebonustime at 10, (1f / 10) * 10 evaluates to 1, so both bars start full.
        // _count is the value Update drains.
        slidervalue.fillAmount = 1f / scorebonustime * scorebonustime;
        crabSlidervalue.fillAmount = 1f / scorebonustime * scorebonustime;
        _count = 1f / scorebonustime * scorebonustime;
        if(PlayerStatsLordaria.instance.GetBuddie() != null)
        {
            if(PlayerStatsLordaria.instance.GetBuddie().powerupID == 2)
            {
                GetBuddieID();
                // Looks up the buddy's power cell in the column for its saved level, for example
                // LEVEL_3. The cell's last character is dropped before parsing and the number is
                // divided by 100, so a numeric part of 25 gives 0.25.
                string _ug = Google2u.BuddyPowersspreadsheetDesign.Instance.GetRow(_buddieID).GetStringData(_level + SaveLoadLordaria.GetBuddyLevel(_buddieID));
                float _unitygranted = float.Parse(_ug.Substring(0, _ug.Length-1)) / 100;
                // With 0.25, powerupbase is 0.25, the label shows + 2.5, and Update drains the
                // crab bar at 0.1 / 0.25 per second.
                powerupbase = ((1f / scorebonustime * scorebonustime) * _unitygranted);
                _powerupCount = 1f / scorebonustime * scorebonustime;
                buddyText.text = "+ " + powerupbase * 10;
            }
        }
        slidervalue.gameObject.SetActive(true);
        slidervalue.color = gamemanager.GetUImanager().blue2;
    }

    public void ComboFX ()
    {
        if (scorebonus)
        {
            comboanimscorelabel.text = "+ " + gamemanager.combovalue.ToString();
            comboLordaria.text = "+ " + gamemanager.combovalue.ToString() + " " + lang.GetRow("PopupWin1")._TEXT.ToString();

            // Every call with an open window counts a perfect match. The achievement counter only
            // rises until the achievement is marked complete, and it unlocks at 66.
            SaveLoadLordaria.SetPerfectMatches(1);
            if(!SaveLoadLordaria.GetAchievCompleted(AchievmentsIDS.trengasmatchs))
            {
                SaveLoadLordaria.SetAchievPerfectMatches(1);
                if(SaveLoadLordaria.GetAchievPerfectMatches() >= 66)
                {
                    GPAchievmentsManager _gpachievments = FindObjectOfType<GPAchievmentsManager>();
                    _gpachievments.UnlockAchievment(AchievmentsIDS.trengasmatchs);
                    SaveLoadLordaria.SetAchievCompleted(AchievmentsIDS.trengasmatchs);
                }
            }

            if(combotrengaspree >= 4)
            {
                SaveLoadLordaria.SetUltraLordariaMatches(1);
                // For a run of four or more, a buddy with powerupID 3 gets the ultrapolvo
                // animation plus gold. Any other buddy, or none, gets ultratrenga.
                if(PlayerStatsLordaria.instance.GetBuddie() != null && PlayerStatsLordaria.instance.GetBuddie().powerupID == 3)
                {
                    if(PlayerStatsLordaria.instance.GetBuddie().powerupID == 3)
                    {
                        float _extraunitygranted = 0;
                        GetBuddieID();
                        if(PlayerStatsLordaria.instance.GetBuddie().powerupID == 3)
                        {
                        string _polvoBonus = Google2u.BuddyPowersspreadsheetDesign.Instance.GetRow(_buddieID).GetStringData(_level + SaveLoadLordaria.GetBuddyLevel(_buddieID));
                        _percentual = float.Parse(_polvoBonus.Substring(0, _polvoBonus.Length-1)) / 100;
                        }
                        // Gold is 6 for a run above 4, or 3 for exactly 4, plus that base times
                        // _percentual / 100. With _percentual 0.5 and a run of 5 this is 6.03,
                        // which the int casts below turn into 6.
                        if(combotrengaspree > 4)
                        {
                            _extraunitygranted = 6 + ((6 * _percentual) / 100);
                        }
                        else
                        {
                            _extraunitygranted = 3 + ((3 * _percentual) / 100);
                        }
                        gamemanager.GetPowerUps().BuddyPowerupCount();
                        octopusGoldLabel.text = ((int)_extraunitygranted).ToString() + lang.GetRow("txt_prizegold")._TEXT;
                        // The truncated gold builds up in GameManager.extraGoldBuddy across
                        // combos.
                        gamemanager.extraGoldBuddy += (int)_extraunitygranted;
                        comboanim.SetTrigger("ultrapolvo");
                        int _evolution_1 = int.Parse(Google2u.LordariaAtributos.Instance.GetRow(_buddieID)._Evolution_1);
                        int _evolution_2 = int.Parse(Google2u.LordariaAtributos.Instance.GetRow(_buddieID)._Evolution_2);
                        // Shows one of three octopus images by the buddy's saved level: below
                        // _Evolution_1, from _Evolution_1 up to but not including _Evolution_2, or
                        // _Evolution_2 and above.
                        if(SaveLoadLordaria.GetBuddyLevel(_buddieID) < _evolution_1)
                        {
                            octopusGroup[0].SetActive(true);
                        }
                        else if(SaveLoadLordaria.GetBuddyLevel(_buddieID) >= _evolution_1 && SaveLoadLordaria.GetBuddyLevel(_buddieID) < _evolution_2)
                        {
                            octopusGroup[1].SetActive(true);
                        }
                        else
                        {
                            octopusGroup[2].SetActive(true);
                        }
                    }
                }
                else
                {
                    comboanim.SetTrigger("ultratrenga");
                }
            }
            else if(combotrengaspree < 4 && combotrengaspree >= 3)
            {
                // Runs of exactly 3 and exactly 2 get mega and super. Anything below 2 falls
                // through to the basic lordaria animation.
                comboanim.SetTrigger("megatrenga");
                SaveLoadLordaria.SetMegaLordariaMatches(1);
            }
            else if(combotrengaspree < 3 && combotrengaspree >= 2)
            {
                comboanim.SetTrigger("supertrenga");
                SaveLoadLordaria.SetSuperLordariaMatches(1);
            }
            else
            {
                comboanim.SetTrigger("lordaria");
                SaveLoadLordaria.SetLordariaMatches(1);
            }
        }
    }

    /// <summary>
    /// Ends the run at once. It closes the clock if it is shown, hides the main bar and the buddy
    /// label, and zeroes the run so the next ComboLordaria starts again at 1.
    /// </summary>
    public void WrongLordaria ()
    {
        scorebonus = false;
        scorebonustime = 10f;
        //FECHA O SLIDER DO TEMPO
        if(clock.activeSelf)
        {
        clockanim.SetTrigger("close");
        }
        buddyText.gameObject.SetActive(false);
        //fecha o slider do tempo
        slidervalue.gameObject.SetActive(false);
        _crabfx = false;
        combotrengaspree = 0;
    }

    /// <summary>
    /// _count drives the main bar and _powerupCount the crab bar. _crabfx makes the crab animation
    /// and the power-up count fire only once per expiry.
    /// </summary>
    float _count, _powerupCount;
    bool _crabfx;
    void Update()
    {
        //CONTROLA O GUSTO DOS SLIDERS
        if (scorebonus == true)
        {
            // The bars drain only in these three game states, so time spent in any other state
            // does not shorten the window.
            if (gamemanager.gamecontrol == GameController.choicepiece
            || gamemanager.gamecontrol == GameController.draggingpiece
            || gamemanager.gamecontrol == GameController.snaped)
            {
                //Ativa o sli2der de powerup
                if(PlayerStatsLordaria.instance.GetBuddie() != null)
                {
                    if(PlayerStatsLordaria.instance.GetBuddie().powerupID == 2)
                    {
                    if(!crabClock.activeSelf)
                    { 
                    crabClock.SetActive(true);
                    }
                    }
                }
                //DIMINUI O TEMPO
                _count -= Time.deltaTime * .1f;
                // _count falls by 0.1 per second, so a full bar of 1 lasts 10 seconds.
                slidervalue.fillAmount = _count;
                // Colour follows the fraction left: blue from 0.5 up, yellow from 0.2 up to 0.5,
                // red below 0.2.
                if(_count >= .5f)
                {
                    slidervalue.color = gamemanager.GetUImanager().blue2;
                }
                else if(_count < .5f && _count >= .2f)
                {
                    //Amarelo
                    slidervalue.color = gamemanager.GetUImanager().yellow1;
                }
                else
                {
                    //Vermelho
                    slidervalue.color = gamemanager.GetUImanager().red1;
                }
                // Once the main bar is empty, a powerupID 2 buddy keeps the window open on the
                // crab bar. Any other buddy, or none, closes the window immediately in the
                // branches below.
                if (_count < 0f)
                {
                    //SE A BONUS POWER
                    if(PlayerStatsLordaria.instance.GetBuddie() != null)
                    {
                    if(PlayerStatsLordaria.instance.GetBuddie().powerupID == 2)
                    {
                        if(!_crabfx)
                        {
                        //faz a animacao do Buddie
                        buddyAnim.SetTrigger("crab");
                        gamemanager.GetPowerUps().BuddyPowerupCount();
                        //Seta a imagem do buddie nos bracos
                        buddySprite.sprite = PlayerStatsLordaria.instance.GetBuddie().loadedimage;
                        buddySprite.material = PlayerStatsLordaria.instance.GetBuddie().loadedmaterial;
                        buddySprite.mask = PlayerStatsLordaria.instance.GetBuddie().mask;
                        buddySprite.m_Clamp = PlayerStatsLordaria.instance.GetBuddie().clamp;
                        buddySprite.grayScale = true;
                        buddySprite.m_grayIntensity = PlayerStatsLordaria.instance.GetBuddie().grayIntensity;
                        buddySprite.m_maskRange = PlayerStatsLordaria.instance.GetBuddie().maskRange;
                        buddySprite.color = PlayerStatsLordaria.instance.GetBuddie().colorbuddy;
                        buddySprite.color2 = PlayerStatsLordaria.instance.GetBuddie().colorbuddy2;
                        buddyText.gameObject.SetActive(true);
                        _crabfx = true;
                        }
                        // With powerupbase 0.25 the crab bar drops 0.4 per second and empties 2.5
                        // seconds after the main bar.
                        _powerupCount -= Time.deltaTime * .1f / powerupbase;
                        crabSlidervalue.fillAmount = _powerupCount;
                        // Closing here refills _powerupCount to 1, so the next window starts with
                        // a full crab bar. It also hides the crab clock, which the top of Update
                        // shows again once a new window drains.
                        if(_powerupCount < 0f)
                        {
                            crabClock.SetActive(false);
                            _powerupCount = 1f / scorebonustime * scorebonustime;
                            scorebonustime = 10f;
                            clockanim.SetTrigger ("close");
                            buddyText.gameObject.SetActive(false);
                            comboanim.gameObject.SetActive(false);
                            _crabfx = false;
                            combotrengaspree = 0;
                            scorebonus = false;
                        }
                    }
                    else
                    {
                        scorebonus = false;
                        scorebonustime = 10f;
                        buddyText.gameObject.SetActive(false);
                        clockanim.SetTrigger ("close");
                        comboanim.gameObject.SetActive(false);
                        _crabfx = false;
                        combotrengaspree = 0;
                    }
                    }
                    else
                    {
                        scorebonus = false;
                        scorebonustime = 10f;
                        buddyText.gameObject.SetActive(false);
                        clockanim.SetTrigger ("close");
                        comboanim.gameObject.SetActive(false);
                        _crabfx = false;
                        combotrengaspree = 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lets other components read whether a window is open and, through GetTrengaspree, the current
    /// run length.
    /// </summary>
    public bool GetScoreBonus ()
    {
        return scorebonus;
    }

    public int GetTrengaspree ()
    {
        return combotrengaspree;
    }

}
