/*
 * Holds a slot's open or closed status, editable in the inspector, plus a cooldown time value.
 */
using UnityEngine;

public class PartySlot : MonoBehaviour {
    [Header("Status")]
    [SerializeField]
    private Slotstatus status;
    public float cooldowntime;

    public void SetStatus(Slotstatus _status)
    {
        status = _status;
    }

    public Slotstatus GetStatus()
    {
        return status;
    }
}
