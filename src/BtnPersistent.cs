/*
 * Keeps its object alive across scene loads and, when the application quits, sends the stored
 * button-click counters to GameAnalytics as design events, then resets them. Each counter is read
 * from SaveLoadLordaria and reported only if it is above zero. Event names are built from a fixed
 * prefix and a type label. Two more methods follow the same read, report and reset pattern: one
 * for gameplay counters and one for signed currency balances, which become resource events.
 */
using GameAnalyticsSDK;
using System.Text;
using UnityEngine;


public class BtnPersistent : MonoBehaviour
{
    /// <summary>
    /// DontDestroyOnLoad keeps this object through scene changes, so it still exists to receive
    /// OnApplicationQuit whichever scene is open.
    /// </summary>
    private void Awake() => DontDestroyOnLoad(gameObject);

    /// <summary>
    /// Unity calls this before the application quits; only the button counters are reported here.
    /// </summary>
    private void OnApplicationQuit()
    {
            Btns();
    }
    private void GameplayPersistence()
    {
        // Every counter follows the same pattern: it is reported only when positive, so zero
        // counts send no event.
        if (SaveLoadLordaria.GetTotalMatches() > 0)
            GameplayAnalytcs("totalMatches", SaveLoadLordaria.GetTotalMatches());
        if (SaveLoadLordaria.GetLordariaMatches() > 0)
            GameplayAnalytcs("lordaria", SaveLoadLordaria.GetLordariaMatches());
        if (SaveLoadLordaria.GetSuperLordariaMatches() > 0)
            GameplayAnalytcs("superLordaria", SaveLoadLordaria.GetSuperLordariaMatches());
        if (SaveLoadLordaria.GetMegaLordariaMatches() > 0)
            GameplayAnalytcs("megaLordaria", SaveLoadLordaria.GetMegaLordariaMatches());
        if (SaveLoadLordaria.GetUltraLordariaMatches() > 0)
            GameplayAnalytcs("ultraLordaria", SaveLoadLordaria.GetUltraLordariaMatches());
        // The three tower-rotation inputs are summed into one event. For example, hover 2, button
        // 1 and slice 0 send "gameplayStats:towerRotate" with value 3.
        if (SaveLoadLordaria.GetTowerRotateHover() + SaveLoadLordaria.GetTowerRotateBtnClick() + SaveLoadLordaria.GetTowerRotateSlice() > 0)
            GameplayAnalytcs
                ("towerRotate", (SaveLoadLordaria.GetTowerRotateHover() + SaveLoadLordaria.GetTowerRotateBtnClick() + SaveLoadLordaria.GetTowerRotateSlice()));
        // Piece rotation and mirroring each combine their hover and button counts in the same way.
        if (SaveLoadLordaria.GetPieceRotateBtnClick() + SaveLoadLordaria.GetPieceRotateHover() > 0)
            GameplayAnalytcs("pieceRotate", SaveLoadLordaria.GetPieceRotateBtnClick() + SaveLoadLordaria.GetPieceRotateHover());
        if (SaveLoadLordaria.GetPieceMirrorHover() + SaveLoadLordaria.GetPieceMirrorBtnClick() > 0)
            GameplayAnalytcs("pieceMirror", SaveLoadLordaria.GetPieceMirrorHover() + SaveLoadLordaria.GetPieceMirrorBtnClick());
        if (SaveLoadLordaria.GetLinesBroken() > 0)
            GameplayAnalytcs("linesBroken", (SaveLoadLordaria.GetLinesBroken()));
        // The reset runs after all the report calls, so the values read above are sent before the
        // stored stats are cleared.
        SaveLoadLordaria.ResetGameplayStats();
    }
    private void Btns()
    {
        // Each enum member is turned into its string name to form the storage key, and the result
        // is sent under a separate event label. For example, three btnstore clicks send
        // "gameAcess:acessStore" with value 3.
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnranking.ToString()) > 0)
            GameBtnsAnalytcs("acessRanking", SaveLoadLordaria.GetBtnClick(BtnClickName.btnranking.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnstore.ToString()) > 0)
            GameBtnsAnalytcs("acessStore", SaveLoadLordaria.GetBtnClick(BtnClickName.btnstore.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btndiorama.ToString()) > 0)
            GameBtnsAnalytcs("acessDiorama", SaveLoadLordaria.GetBtnClick(BtnClickName.btndiorama.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnoptions.ToString()) > 0)
            GameBtnsAnalytcs("acessOptions", SaveLoadLordaria.GetBtnClick(BtnClickName.btnoptions.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnplusenergyLVS.ToString()) > 0)
            GameBtnsAnalytcs("acessMoreEnergy", SaveLoadLordaria.GetBtnClick(BtnClickName.btnplusenergyLVS.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnplusenergyGP.ToString()) > 0)
            GameBtnsAnalytcs("acessMoreEnergyParty", SaveLoadLordaria.GetBtnClick(BtnClickName.btnplusenergyGP.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnplusgold.ToString()) > 0)
            GameBtnsAnalytcs("acessMoreGold", SaveLoadLordaria.GetBtnClick(BtnClickName.btnplusgold.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnpluspearls.ToString()) > 0)
            GameBtnsAnalytcs("acessMorePearls", SaveLoadLordaria.GetBtnClick(BtnClickName.btnpluspearls.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnpluskeys.ToString()) > 0)
            GameBtnsAnalytcs("acessMoreKeys", SaveLoadLordaria.GetBtnClick(BtnClickName.btnpluskeys.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnplusmagicwand.ToString()) > 0)
            GameBtnsAnalytcs("acessMoreMagicWand", SaveLoadLordaria.GetBtnClick(BtnClickName.btnplusmagicwand.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnbagdiorama.ToString()) > 0)
            GameBtnsAnalytcs("acessBagDiorama", SaveLoadLordaria.GetBtnClick(BtnClickName.btnbagdiorama.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnbagLVS.ToString()) > 0)
            GameBtnsAnalytcs("acessBagLevel", SaveLoadLordaria.GetBtnClick(BtnClickName.btnbagLVS.ToString()));
        if (SaveLoadLordaria.GetBtnClick(BtnClickName.btnterms.ToString()) > 0)
            GameBtnsAnalytcs("acessTermUse", SaveLoadLordaria.GetBtnClick(BtnClickName.btnterms.ToString()));
        // Clears the click counters after every report call above has read them.
        SaveLoadLordaria.ResetBtnClick();
    }
    private void Currencys()
    {
        // A stored balance can be negative. Its sign chooses the flow type and its absolute value
        // is the amount. For example, -5 gold becomes a Sink event of 5, and +5 a Source event of
        // 5. Zero sends nothing.
        var _valueEnergy = SaveLoadLordaria.GetGA("Lordaria_GAEnergy");
        if (_valueEnergy > 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Energy", _valueEnergy, "Energy", "Energy"); }
        else if (_valueEnergy < 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Sink, "Energy", Mathf.Abs(_valueEnergy), "Energy", "Energy"); }

        var _valueGold = SaveLoadLordaria.GetGA("Lordaria_GAGold");
        if (_valueGold > 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Gold", _valueGold, "Gold", "Gold"); }
        else if(_valueGold < 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Sink, "Gold", Mathf.Abs(_valueGold), "Gold", "Gold"); }

        var _valueKey = SaveLoadLordaria.GetGA("Lordaria_GAKey");
        if (_valueKey > 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Key", _valueKey, "Key", "Key"); }
        else if(_valueKey < 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Sink, "Key", Mathf.Abs(_valueKey), "Key", "Key"); }

        var _valueMagicWand = SaveLoadLordaria.GetGA("Lordaria_GAMagicWand");
        if (_valueMagicWand > 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "MagicWand", _valueMagicWand, "MagicWand", "MagicWand"); }
        else if (_valueMagicWand < 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Sink, "MagicWand", Mathf.Abs(_valueMagicWand), "MagicWand", "MagicWand"); }

        var _valueNRune = SaveLoadLordaria.GetGA("Lordaria_GANRune");
        if (_valueNRune > 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "NormalRune", _valueNRune, "NormalRune", "NormalRune"); }
        else if (_valueNRune < 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Sink, "NormalRune", Mathf.Abs(_valueNRune), "NormalRune", "NormalRune"); }

        var _valueRRune = SaveLoadLordaria.GetGA("Lordaria_GARRune");
        if (_valueRRune > 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "RareRune", _valueRRune, "RareRune", "RareRune"); }
        else if (_valueRRune < 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Sink, "RareRune", Mathf.Abs(_valueRRune), "RareRune", "RareRune"); }

        var _valuePearl = SaveLoadLordaria.GetGA("Lordaria_GAPearl");
        if (_valuePearl > 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Pearl", _valuePearl, "Pearl", "Pearl"); }
        else if (_valuePearl < 0)
        { GameAnalytics.NewResourceEvent(GAResourceFlowType.Sink, "Pearl", Mathf.Abs(_valuePearl), "Pearl", "Pearl"); }
        // Clears the stored currency balances after all seven resources have been read.
        SaveLoadLordaria.ResetGA();
    }
    /// <summary>
    /// Builds the event id as "gameAcess:" followed by the type label and sends it as a design
    /// event with the given value.
    /// </summary>
    private void GameBtnsAnalytcs(string _type, float _value)
    {
        // Zero or negative values return before any event is built, so only positive counts reach
        // GameAnalytics.
        if (_value <= 0) { return; }
        StringBuilder _eventName = new StringBuilder();
        _eventName.Append("gameAcess:");
        _eventName.Append(_type);
        GameAnalytics.NewDesignEvent(_eventName.ToString(), _value);
    }
    /// <summary>
    /// Same as GameBtnsAnalytcs, but with the "gameplayStats:" prefix.
    /// </summary>
    private void GameplayAnalytcs(string _type, float _value)
    {
        if (_value <= 0) { return; }
        StringBuilder _eventName = new StringBuilder();
        _eventName.Append("gameplayStats:");
        _eventName.Append(_type);
        GameAnalytics.NewDesignEvent(_eventName.ToString(), _value);
    }
}
