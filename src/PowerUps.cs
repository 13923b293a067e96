/*
 * The power-ups of a level: heal (gives life blocks back) and switch (offers new pieces), kept in
 * the save, and the buddy's power: the uses left of a limited power (shark, jellyfish), the count
 * of the others, their HUD and effects. While a switch runs the tower faces the player.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PowerUps : MonoBehaviour {

	//Usos que restam de um poder limitado; o HUD acompanha cada uso
	public int buddiePowerupsCount { get { return buddiePowerupsLeft; } set { buddiePowerupsLeft = value; UpdatePowerUpHud (); } }
	public int healamount = 3;

	[Header("HUD")]
	public GameObject poweruphud;
	public Text heallabel, switchlabel, buddypowerlabel;
	public Button healbtn, switchbtn;
	public Animator buddyanim;

	private int buddiePowerupsUsed, buddiePowerupsLeft;
	private GameManager gamemanager;

	void Awake () {
		gamemanager = FindObjectOfType<GameManager> ();
	}

	//Usos do poder do amigo na fase, da planilha de poderes pelo nivel do amigo
	public void SetBuddyPowerUpCount () {
		Buddies _buddy = PlayerStatsLordaria.instance.GetBuddie ();
		buddiePowerupsCount = int.Parse (Google2u.BuddyPowersspreadsheetDesign.Instance.GetRow (_buddy.buddieID).GetStringData ("LEVEL_" + SaveLoadLordaria.GetBuddyLevel (_buddy.buddieID)));
	}

	//O poder do amigo agiu
	public void BuddyPowerupCount () {
		buddiePowerupsUsed++;
		PowerupFX ();
		UpdatePowerUpHud ();
	}

	public void PowerupFX () {
		buddyanim.SetTrigger ("power");
	}

	public void PowerupUI () {
		poweruphud.SetActive (SaveLoadLordaria.GetTutorial () || SaveLoadLordaria.GetMaxLevel (WorldLevels.world1) > 5);
		UpdatePowerUpHud ();
	}

	public void UpdatePowerUpHud () {
		heallabel.text = SaveLoadLordaria.GetPowerUpHeal ().ToString ();
		switchlabel.text = SaveLoadLordaria.GetPowerUpSwitch ().ToString ();
		healbtn.interactable = SaveLoadLordaria.GetPowerUpHeal () > 0;
		switchbtn.interactable = SaveLoadLordaria.GetPowerUpSwitch () > 0;
		buddypowerlabel.text = (buddiePowerupsCount > 0 ? buddiePowerupsCount : buddiePowerupsUsed).ToString ();
	}

	bool CanUse () {
		return gamemanager.gamecontrol == GameController.choicepiece || gamemanager.gamecontrol == GameController.wait;
	}

	//Botao de cura
	public void UseHeal () {
		if (SaveLoadLordaria.GetPowerUpHeal () <= 0 || !CanUse ()) return;
		SaveLoadLordaria.SetPowerUpHeal (-1);
		gamemanager.GetUImanager ().HealPowerUp (healamount);
		gamemanager.gamecontrol = GameController.choicepiece;
		UpdatePowerUpHud ();
	}

	//Botao de troca: novas pecas; a primeira vez e o tutorial
	public void UseSwitch () {
		if (SaveLoadLordaria.GetPowerUpSwitch () <= 0 || !CanUse ()) return;
		SaveLoadLordaria.SetPowerUpSwitch (-1);
		gamemanager.GetTower ().RotatePowerup (true);
		gamemanager.GetTower ().DraggingPiece ();
		if (!SaveLoadLordaria.GetTutorialTriggered (40)) {
			gamemanager.GetPieceManager ().SortAllPiecesPowerUpFTUE ();
			SaveLoadLordaria.SetTutoriaTriggered (40);
		} else {
			gamemanager.GetPieceManager ().SortAllPiecesPowerUp ();
		}
		gamemanager.gamecontrol = GameController.choicepiece;
		UpdatePowerUpHud ();
		StartCoroutine (EndSwitch ());
	}

	IEnumerator EndSwitch () {
		yield return new WaitForSeconds (0.5f);
		gamemanager.GetPieceManager ().ResetPiecePowerUp ();
		gamemanager.GetTower ().ReleasePowerup ();
		gamemanager.GetTower ().RotatePowerup (false);
	}
}

/*
 * The buddy powers with a limited number of uses in a level, by powerupID: the shark's swap after
 * an explosion and the jellyfish's life given back.
 */
public enum Powerups {
	explosao = 4,
	limpeza = 5
}
