using UnityEngine;
using GameAnalyticsSDK;

public class TestGA : MonoBehaviour {

    // Use this for initialization
    public void Start () {
    }
}
