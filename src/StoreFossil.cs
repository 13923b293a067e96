/*
 * Shows collected fossil pieces and spends them to unlock a random buddy character. UpdateHud
 * reads saved wand, key, normal-piece and rare-piece counts and activates one part object per
 * piece. Each unlock button checks for a wand and five pieces, deducts them, reports the spending
 * to analytics and starts a coroutine; if the check fails, it opens the store instead. The
 * coroutine waits, picks an unowned buddy from the saved ownership grid, saves it, checks the
 * buddies achievement and styles the prize image from the buddy's attribute row. It then refreshes
 * the HUD, shows the name and restarts every Buddies object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class StoreFossil : MonoBehaviour
{

    [Header("Normal fossil")]
    public GameObject[] normalparts;
    public Text normaltextlabel;
    [Header("Rare fossil")]
    public GameObject[] rareparts;
    public Text raretextlabel;
    [Header("HUD")]
    public Text magicwandlabel, keylabel;
    [Header("REF")]
    public GradientImage spriteprize;
    public Text buddyname;
    public GameObject evolvefx;
    public GameObject store;
    public GradientImage backgroundimage;

    public Sprite bgepicsprite, bgnormalsprite;
    public Toggle toggleBag;
    public Scrollbar scrollBag;
    /// <summary>
    /// Holds the "char_X_Y" key of the last unlocked buddy; the coroutines set it before they call
    /// ONAnimName, which reads it.
    /// </summary>
    private string _buddiename;
    /// <summary>
    /// The first grid index reserved for the epic pool: the normal unlock skips entries with this
    /// index, and the epic unlock draws only from them.
    /// </summary>
    private int buddyopen = 3;
    void Start()
    {
        UpdateHud();
    }

    public void UpdateHud()
    {
        // The loop bound comes from normalparts alone, so rareparts must be at least as long as
        // normalparts. Every part is hidden here so the loops below can light only the right
        // number.
        for (int i = 0; i < normalparts.Length; i++)
        {
            normalparts[i].SetActive(false);
            rareparts[i].SetActive(false);
        }
        magicwandlabel.text = SaveLoadLordaria.GetMagicWand().ToString();
        keylabel.text = SaveLoadLordaria.GetKey().ToString();
        normaltextlabel.text = SaveLoadLordaria.GetCharacterPieces().ToString();
        raretextlabel.text = SaveLoadLordaria.GetCharacterPiecesRare().ToString();
        // Lights the first N parts, where N is the saved count, and stops at the array end. With 7
        // pieces and 5 parts, all 5 show while the label reads 7.
        for (int i = 0; i < SaveLoadLordaria.GetCharacterPieces(); i++)
        {
            if (i >= normalparts.Length)
                break;
            normalparts[i].SetActive(true);
        }
        for (int i = 0; i < SaveLoadLordaria.GetCharacterPiecesRare(); i++)
        {
            if (i >= rareparts.Length)
                break;
            rareparts[i].SetActive(true);
        }


    }
    public void UnlockNormalBTN()
    {
        AudioSFX.instance.Click1();
        // An unlock needs at least one wand and at least five pieces of the matching kind.
        if (SaveLoadLordaria.GetMagicWand() > 0 && SaveLoadLordaria.GetCharacterPieces() >= 5)
        {
            // The coroutine's first step waits 2 seconds, so the deductions and background changes
            // below run before any buddy is chosen. Its later UpdateHud call therefore shows the
            // reduced counts.
            StartCoroutine(UnlockBuddieNormal());
            SaveLoadLordaria.SetCharacterPieces(SaveLoadLordaria.GetCharacterPieces() - 5);
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, ResourcesCurrencys.NormalRune, 5, ResourcesItemType.itemGameplay, "item30");
            // Unlike SetCharacterPieces, which receives the new total, SetMagicWand is called with
            // -1.
            SaveLoadLordaria.SetMagicWand(-1);
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, ResourcesCurrencys.MagicWand, 1, ResourcesItemType.itemGameplay, "item34");
            evolvefx.SetActive(true);
            backgroundimage.sprite = bgnormalsprite;
            // Clearing the material and mask leaves the plain background sprite showing behind the
            // effect.
            backgroundimage.material = null;
            backgroundimage.mask = null;
            backgroundimage.color = new Color(255, 255, 255, 255);
            backgroundimage.color2 = new Color(255, 255, 255, 255);
        }
        else
        {
            // Without enough resources, the store opens with the bag toggle on and its scrollbar
            // at the midpoint.
            store.SetActive(true);
            toggleBag.isOn = true;
            scrollBag.value = 0.5f;
        }
    }
    public void UnlockEpicBTN()
    {
        AudioSFX.instance.Click1();

        if (SaveLoadLordaria.GetMagicWand() > 0 && SaveLoadLordaria.GetCharacterPiecesRare() >= 5)
        {
            StartCoroutine(UnlockBuddieEpic());
            SaveLoadLordaria.SetCharacterPiecesRare(SaveLoadLordaria.GetCharacterPiecesRare() - 5);
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, ResourcesCurrencys.RareRune, 5, ResourcesItemType.itemGameplay, "item30");
            SaveLoadLordaria.SetMagicWand(-1);
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Sink, ResourcesCurrencys.MagicWand, 1, ResourcesItemType.itemGameplay, "item34");
            evolvefx.SetActive(true);
            backgroundimage.sprite = bgepicsprite;
            backgroundimage.material = null;
            backgroundimage.mask = null;
            backgroundimage.color = new Color(255, 255, 255, 255);
            backgroundimage.color2 = new Color(255, 255, 255, 255);

        }
        else
        {
            store.SetActive(true);
            toggleBag.isOn = true;
            scrollBag.value = 0.5f;
        }
    }
    /// <summary>
    /// Chooses and grants a random buddy from the normal pool, then drives the reveal. It must be
    /// started only after the cost is deducted, as UnlockNormalBTN does.
    /// </summary>
    IEnumerator UnlockBuddieNormal()
    {

        yield return new WaitForSeconds(2f);

        // If no candidate remains, these defaults stay, and everything below displays char_1_1
        // without changing ownership.
        int _charname = 1;
        int _chartype = 1;

        Dictionary<int, string> _buddies = new Dictionary<int, string>();
        int _index = 0;
        // Collects unowned entries with first index 1 to 4 and second index 1 to 5, leaving out
        // the reserved first index. The keys run 0..n-1 with no gaps, so the integer Random.Range
        // below, whose upper bound is exclusive, can pick any key. If 3 of the 15 eligible entries
        // are owned, the pick is Random.Range(0, 12).
        for (int _typ = 1; _typ <= 4; _typ++)
        {
            for (int _nam = 1; _nam <= 5; _nam++)
            {
                if ((SaveLoadLordaria.GetMyBuddies(_typ, _nam) == false) && _typ != buddyopen)
                {
                    _buddies.Add(_index, _typ + "_" + _nam);
                    _index++;
                }
            }
        }
        if (_buddies.Count > 0)
        {
            for (int i = 0; i < _buddies.Count; i++)
            {
                print(_buddies[i]);
            }
            // Splitting "2_4" on '_' gives ["2","4"]. The first part goes to _charname and the
            // second to _chartype, the same order GetMyBuddies received them in.
            string[] buddy = _buddies[UnityEngine.Random.Range(0, _buddies.Count)].Split('_');
            _charname = int.Parse((buddy[0]));
            _chartype = int.Parse((buddy[1]));

            SaveLoadLordaria.SetMyBuddies(_charname, _chartype);
            // A new buddy starts at level 0; the sound call below reads that level back.
            SaveLoadLordaria.SetBuddyLevel("char_" + _charname + "_" + _chartype, 0);
        }
        else
        {
            print("no buddyes");
        }



        AudioSFX.instance.BuddieFound(_charname, SaveLoadLordaria.GetBuddyLevel("char_" + _charname + "_" + _chartype));


        // Runs only until the achievement is recorded. It counts owned entries over first index 1
        // to 5, a wider range than the pick loop, and unlocks at five or more.
        if (!SaveLoadLordaria.GetAchievCompleted(AchievmentsIDS.buddies))
        {
            int _buddyquant = 0;

            for (int _typ = 1; _typ <= 5; _typ++)
            {
                for (int _nam = 1; _nam <= 5; _nam++)
                {
                    if (SaveLoadLordaria.GetMyBuddies(_typ, _nam))
                    {
                        _buddyquant++;
                    }
                }
            }

            if (_buddyquant >= 5)
            {
                // Expects a GPAchievmentsManager in the loaded scene; the result is used without a
                // check.
                GPAchievmentsManager achievmentmanager = FindObjectOfType<GPAchievmentsManager>();
                achievmentmanager.UnlockAchievment(AchievmentsIDS.buddies);
                SaveLoadLordaria.SetAchievCompleted(AchievmentsIDS.buddies);
            }

        }

        string buddieID = ("char_" + _charname + "_" + _chartype);
        // Every visual setting comes from the attribute-table row for this buddy id, and assets
        // load from the Resources "Characters/" folder.
        spriteprize.sprite = Resources.Load<Sprite>("Characters/" + Google2u.LordariaAtributos.Instance.GetRow(buddieID)._ImageUrl1);
        Texture2D mask = Resources.Load<Texture2D>("Characters/" + Google2u.LordariaAtributos.Instance.GetRow(buddieID)._MaskUrl1);
        // float.Parse without a culture argument uses the current culture, so the table's decimal
        // separator must match it.
        float maskRange = float.Parse(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._MaskRange);
        float clamp = float.Parse(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._Clamp);
        float grayIntensity = float.Parse(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._GrayIntensity);
        Color colorbuddy = HexToColor(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._ColorBuddy);
        Color colorbuddy2 = HexToColor(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._Color2Buddy);

        spriteprize.material = Resources.Load<Material>("Characters/" + Google2u.LordariaAtributos.Instance.GetRow(buddieID)._MaterialUrl);
        spriteprize.mask = mask;
        spriteprize.m_Clamp = clamp;
        spriteprize.grayScale = true;
        spriteprize.m_grayIntensity = grayIntensity;
        spriteprize.m_maskRange = maskRange;
        spriteprize.color2 = colorbuddy2;
        spriteprize.color = colorbuddy;

        // Storing the key before the 1.5-second wait lets ONAnimName find the right row
        // afterwards.
        _buddiename = "char_" + _charname + "_" + _chartype;
        UpdateHud();
        yield return new WaitForSeconds(1.5f);
        ONAnimName();
        // FindObjectsOfType returns only active Buddies objects, so inactive ones are not
        // restarted here.
        Buddies[] _bud = FindObjectsOfType<Buddies>();
        for (int i = 0; i < _bud.Length; i++)
        {
            _bud[i].StartBuddie();
        }
        GameAnalytcs(_charname, _chartype);
    }
    /// <summary>
    /// Mirrors UnlockBuddieNormal, but candidates are only unowned entries whose first index equals
    /// buddyopen, so there are at most five. The shared steps must be changed in both coroutines.
    /// </summary>
    IEnumerator UnlockBuddieEpic()
    {

        yield return new WaitForSeconds(2f);

        int _charname = 1;
        int _chartype = 1;

        Dictionary<int, string> _buddies = new Dictionary<int, string>();
        int _index = 0;
        for (int _typ = 1; _typ <= 4; _typ++)
        {
            for (int _nam = 1; _nam <= 5; _nam++)
            {
                if ((SaveLoadLordaria.GetMyBuddies(_typ, _nam) == false) && _typ == buddyopen)
                {
                    _buddies.Add(_index, _typ + "_" + _nam);
                    _index++;
                }
            }
        }
        if (_buddies.Count > 0)
        {
            for (int i = 0; i < _buddies.Count; i++)
            {
                print(_buddies[i]);
            }
            string[] buddy = _buddies[UnityEngine.Random.Range(0, _buddies.Count)].Split('_');
            _charname = int.Parse((buddy[0]));
            _chartype = int.Parse((buddy[1]));

            SaveLoadLordaria.SetMyBuddies(_charname, _chartype);
            SaveLoadLordaria.SetBuddyLevel("char_" + _charname + "_" + _chartype, 0);
        }
        else
        {
            print("no buddyes");
        }

        AudioSFX.instance.BuddieFound(_charname, SaveLoadLordaria.GetBuddyLevel("char_" + _charname + "_" + _chartype));


        if (!SaveLoadLordaria.GetAchievCompleted(AchievmentsIDS.buddies))
        {
            int _buddyquant = 0;

            for (int _typ = 1; _typ <= 5; _typ++)
            {
                for (int _nam = 1; _nam <= 5; _nam++)
                {
                    if (SaveLoadLordaria.GetMyBuddies(_typ, _nam))
                    {
                        _buddyquant++;
                    }
                }
            }

            if (_buddyquant >= 5)
            {
                GPAchievmentsManager achievmentmanager = FindObjectOfType<GPAchievmentsManager>();
                achievmentmanager.UnlockAchievment(AchievmentsIDS.buddies);
                SaveLoadLordaria.SetAchievCompleted(AchievmentsIDS.buddies);
            }

        }

        string buddieID = ("char_" + _charname + "_" + _chartype);
        spriteprize.sprite = Resources.Load<Sprite>("Characters/" + Google2u.LordariaAtributos.Instance.GetRow(buddieID)._ImageUrl1);
        Texture2D mask = Resources.Load<Texture2D>("Characters/" + Google2u.LordariaAtributos.Instance.GetRow(buddieID)._MaskUrl1);
        float maskRange = float.Parse(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._MaskRange);
        float clamp = float.Parse(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._Clamp);
        float grayIntensity = float.Parse(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._GrayIntensity);
        Color colorbuddy = HexToColor(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._ColorBuddy);
        Color colorbuddy2 = HexToColor(Google2u.LordariaAtributos.Instance.GetRow(buddieID)._Color2Buddy);

        spriteprize.material = Resources.Load<Material>("Characters/" + Google2u.LordariaAtributos.Instance.GetRow(buddieID)._MaterialUrl);
        spriteprize.mask = mask;
        spriteprize.m_Clamp = clamp;
        spriteprize.grayScale = true;
        spriteprize.m_grayIntensity = grayIntensity;
        spriteprize.m_maskRange = maskRange;
        spriteprize.color2 = colorbuddy2;
        spriteprize.color = colorbuddy;

        _buddiename = "char_" + _charname + "_" + _chartype;
        UpdateHud();
        yield return new WaitForSeconds(1.5f);
        ONAnimName();
        Buddies[] _bud = FindObjectsOfType<Buddies>();
        for (int i = 0; i < _bud.Length; i++)
        {
            _bud[i].StartBuddie();
        }
        GameAnalytcs(_charname, _chartype);
    }
    /// <summary>
    /// Sends one design event named like "getBuddie:char_2_4" with value 1 for each unlock.
    /// </summary>
    void GameAnalytcs(int _charname, int _chartype)
    {
        System.Text.StringBuilder counter_string = new System.Text.StringBuilder();
        counter_string.Append("getBuddie:");
        counter_string.Append("char_");
        counter_string.Append(_charname);
        counter_string.Append("_");
        counter_string.Append(_chartype);
        string counterString = counter_string.ToString();

        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(counterString, 1f);
    }

    public void ONAnimName()
    {
        // Reads the display name from the attribute row keyed by _buddiename.
        buddyname.text = Google2u.LordariaAtributos.Instance.GetRow(_buddiename)._Name.ToString();
    }

    /// <summary>
    /// Expects at least eight hex digits in RRGGBBAA order with no leading '#'. For example,
    /// "FF800080" gives (255,128,0,128). A shorter string makes Substring throw. The Color32 result
    /// converts implicitly to Color at the call sites.
    /// </summary>
    Color32 HexToColor(string hex)
    {
        byte r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

        byte a = byte.Parse(hex.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);

        return new Color32(r, g, b, a);
    }
}
