/*
 * Forwards gameplay analytics events to the GameAnalytics SDK through a lazily created singleton
 * component. Callers reach it via instance, which finds or creates a GameObject named GADataSend
 * and attaches the component. They then call SendGAResourcesEvent for currency flows or a
 * SetGAData overload for design events. The SetGAData overloads join one to five segments with
 * colons into an event id and send it only when the value is positive. Only the one- and
 * two-segment overloads are public.
 */
using UnityEngine;
using GameAnalyticsSDK;
using System.Text;


public class GADataSend : MonoBehaviour {
    /// <summary>
    /// Cached component, filled on first access to instance and reused afterwards.
    /// </summary>
    static GADataSend _instance;

    #region PUBLIC
    public static GADataSend instance {
        get {
            if (_instance == null) {
                // Looks up an existing object by name first, so a scene-placed GADataSend is
                // reused rather than duplicated.
                GameObject go = GameObject.Find("GADataSend");
                if (go == null) {
                    go = new GameObject("GADataSend");
                    // Only a newly created object is marked to survive scene loads; a found one
                    // keeps its own lifetime.
                    DontDestroyOnLoad(go);
                    go.AddComponent<GADataSend>();
                } else {
                    if (go.GetComponent<GADataSend>() == null)
                        go.AddComponent<GADataSend>();
                }

                _instance = go.GetComponent<GADataSend>();
            }
            return _instance;
        }
    }

    public void SendGAResourcesEvent(GAResourceFlowType resourceFloyType, ResourcesCurrencys _currency, int _amount, ResourcesItemType _itemType, string _itemID) {
        // Enum names, not their numeric values, become the currency and item-type strings sent to
        // GameAnalytics.
        GameAnalytics.NewResourceEvent(resourceFloyType, _currency.ToString(), _amount, _itemType.ToString(), _itemID);
    }
    

    public void SetGAData(string _firstSegment, int _value) {
        // Zero or negative values are dropped silently, so no event is sent for them.
        if (_value > 0) {
            StringBuilder sameEvent = new StringBuilder();
            sameEvent.Append(_firstSegment);
            string sameInputs = sameEvent.ToString();
            GameAnalytics.NewDesignEvent(sameInputs, _value);
        }

    }


    public void SetGAData(string _firstSegment, string _secondSegment, int _value) {

        if (_value > 0) {
            StringBuilder sameEvent = new StringBuilder();
            // Example: ("Level", "Win", 3) yields event id Level:Win with value 3.
            sameEvent.Append(_firstSegment);
            sameEvent.Append(":");
            sameEvent.Append(_secondSegment);
            string sameInputs = sameEvent.ToString();
            GameAnalytics.NewDesignEvent(sameInputs, _value);
        }
    }

    /// <summary>
    /// Private, so callable only from within this class; the same positive-value rule applies, with
    /// three segments joined as a:b:c.
    /// </summary>
    void SetGAData(string _firstSegment, string _secondSegment, string _thirdSegment, int _value) {
        if (_value > 0) {
            StringBuilder sameEvent = new StringBuilder();
            sameEvent.Append(_firstSegment);
            sameEvent.Append(":");
            sameEvent.Append(_secondSegment);
            sameEvent.Append(":");
            sameEvent.Append(_thirdSegment);
            string sameInputs = sameEvent.ToString();
            GameAnalytics.NewDesignEvent(sameInputs, _value);
        }

    }

    void SetGAData(string _firstSegment, string _secondSegment, string _thirdSegment, string _fourthSegment, int _value) {
        if (_value > 0) {
            StringBuilder sameEvent = new StringBuilder();
            sameEvent.Append(_firstSegment);
            sameEvent.Append(":");
            sameEvent.Append(_secondSegment);
            sameEvent.Append(":");
            sameEvent.Append(_thirdSegment);
            sameEvent.Append(":");
            sameEvent.Append(_fourthSegment);
            string sameInputs = sameEvent.ToString();
            GameAnalytics.NewDesignEvent(sameInputs, _value);
        }

    }

    void SetGAData(string _firstSegment, string _secondSegment, string _thirdSegment, string _fourthSegment, string _fifthSegment, int _value) {
        if (_value > 0) {
            StringBuilder sameEvent = new StringBuilder();
            sameEvent.Append(_firstSegment);
            sameEvent.Append(":");
            sameEvent.Append(_secondSegment);
            sameEvent.Append(":");
            sameEvent.Append(_thirdSegment);
            sameEvent.Append(":");
            sameEvent.Append(_fourthSegment);
            sameEvent.Append(":");
            sameEvent.Append(_fifthSegment);
            string sameInputs = sameEvent.ToString();
            GameAnalytics.NewDesignEvent(sameInputs, _value);
        }

    }
    #endregion
}
