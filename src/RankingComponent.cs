/*
 * Holds inspector references for one ranking row's picture, score, position, placeholder and
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankingComponent : MonoBehaviour {

	public RawImage foto;
	public Text score;
	public Text position;
	public GameObject defaultgameobject;
	public Image deafulImage;
	public Animator rankinganim;
}
