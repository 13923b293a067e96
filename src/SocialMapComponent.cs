/*
 * A friend's marker on the level map: the friend's photo, or a default picture.
 */
using UnityEngine;
using UnityEngine.UI;

public class SocialMapComponent : MonoBehaviour {

	public RawImage foto;
	public GameObject defaultgameobject;
	public Image deafulImage;
}
