using UnityEngine;

public class ButtonsTouch : MonoBehaviour
{
    #region PRIVATE_METHODS
    private UI_manager uimanager;
    public bool flip;

    private void Start()
    {
        uimanager = FindObjectOfType<UI_manager>();
    }

    /// <summary> form Button Action</summary>
    public void ActionTouch()
    {
        if (flip)
        {
            Flip();
        }
        else
        {
            Rotate();
        }


    }

    /// <summary> Gira a peça </summary>
    private void Rotate()
    {
        uimanager.ONClickRotateRight();
    }

    /// <summary> Inverter a peça </summary>
    private void Flip()
    {
        uimanager.ONClickFlip();
    }

    /// <summary> Gira a torre para esquerda </summary>
    public void RotateTowerLeft()
    {
        uimanager.ONClickRotateLeft();
    }

    /// <summary> Gira a torre para direita </summary>
	public void RotateTowerRight()
    {
        uimanager.ONClickRotateRight();
    }
    #endregion
}
