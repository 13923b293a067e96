/*
 * Rotates objects with iTween over half a second, either by 90° steps tracked in one shared angle
 * or to an absolute angle.
 */
using UnityEngine;
using UnityEngine.UI;

public class TweenManager : MonoBehaviour 
{
	#region variables
	float tweenDuration;
	/// <summary>
	/// One accumulated angle shared by every object passed to the stepping Rotate.
	/// </summary>
	float actualRotation;

	#endregion

	#region functions
	public void Rotate(GameObject _objecttorotate, string _orientation, bool clockWise = true)
	{
		tweenDuration = 0.5f;
		
		if(clockWise)
		{
			actualRotation -= 90;
		}
		else
		{
			actualRotation += 90;
		}
		
		// Wraps the angle back into 0 to 360. For example, 0 turned clockwise becomes -90 and then
		// 270, while 270 turned counterclockwise stays at 360.
		if(actualRotation < 0)
		{
			actualRotation = actualRotation + 360;
		}
		else if(actualRotation > 360)
		{
			actualRotation = actualRotation - 360;
		}
		
		// The tween goes to the stored absolute angle on the given axis key, not by a relative
		// amount.
		iTween.RotateTo(_objecttorotate, iTween.Hash(_orientation, actualRotation, "time", tweenDuration, "name", "Piece Rotation","easetype", iTween.EaseType.linear));		
	}

    public void Rotate(GameObject _objecttorotate, float _value, string _orientation)
    {
        tweenDuration = 0.5f;        

        // Rotates to _value directly and leaves actualRotation unchanged.
        iTween.RotateTo(_objecttorotate, iTween.Hash(_orientation, _value, "time", tweenDuration, "name", "Piece Rotation", "easetype", iTween.EaseType.linear));
    }
	#endregion
}
