/*
 * Holds a settable flag plus lane and column values for other scripts.
 */
using UnityEngine;

public class Highlight : MonoBehaviour {

    public bool ableToSet;
    public int lane;
    public int column;
}
