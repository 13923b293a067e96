/*
 * An image drawn with the buddies' shader: a mask, a second colour for the gradient, and a grey
 * version for what is not reached yet.
 */
using UnityEngine;
using UnityEngine.UI;

public class GradientImage : Image {

	public Texture2D mask;
	public Color color2 = Color.white;
	public float m_Clamp;
	public float m_maskRange;
	public float m_grayIntensity;
	public bool grayScale;
}
