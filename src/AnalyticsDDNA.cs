/*
 * Holds constant connection settings, namely an environment key plus collect and engage endpoint
 * addresses, and does nothing on start.
 */
using UnityEngine;

public class AnalyticsDDNA : MonoBehaviour {

    
    public const string ENVIRONMENT_KEY = "YOUR_ENVIRONMENT_KEY";
    public const string COLLECT_URL = "http://collect9009trngr.deltadna.net/collect/api";
    public const string ENGAGE_URL = "http://engage9009trngr.deltadna.net";
    // Use this for initialization
    void Start () {


    }
}
