/*
 * One cell of the tower. Its renderer is on while the cell holds a block. type: 0 normal, 1 empty
 * (filled by pieces), 2 thin (a piece may still go on it), 4 bomb, 11 gold, 12 pearl, 13 energy,
 * 14 magic wand. It knows its place (face, lane, column) and neighbours, shows the labels of its
 * broken line, and counts a bomb down to its explosion.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Slot : MonoBehaviour {

	public int type;
	public int lane, column, face;
	public int bombcooldown;
	public GameObject highlight;

	[Header("Materials")]
	public Material normalmaterial;
	public Material finomaterial, bombmaterial, goldmaterial, pearlmaterial, energymaterial, magicmaterial;

	[Header("Broken line labels")]
	public GameObject scoreline;
	public Text scorelabel;
	public GameObject bombline;
	public Text bomblabel;
	public GameObject lootline;
	public Image lootimage;
	//0 ouro, 1 energia, 2 perola, 4 varinha
	public Sprite[] lootsprites;

	[Header("Bomb")]
	public Text cooldownlabel;
	public Animator bombanim;

	private GameObject upblock, downblock, leftblock, rightblock;

	Renderer Block { get { return GetComponent<Renderer> (); } }

	public void SetMaterialFino () { Block.material = finomaterial; }
	public void SetMaterialBomb () { Block.material = bombmaterial; }
	public void SetMaterialGold () { Block.material = goldmaterial; }
	public void SetMaterialPearl () { Block.material = pearlmaterial; }
	public void SetMaterialEnergy () { Block.material = energymaterial; }
	public void SetMaterialMagic () { Block.material = magicmaterial; }

	public void SetUpBlock (GameObject _block) { upblock = _block; }
	public void SetDownBlock (GameObject _block) { downblock = _block; }
	public void SetLeftBlock (GameObject _block) { leftblock = _block; }
	public void SetRightBlock (GameObject _block) { rightblock = _block; }

	//Sem vizinho dá erro, que quem chama trata
	public Slot GetUpBlockSlot () { return upblock.GetComponent<Slot> (); }
	public Slot GetDownBlockSlot () { return downblock.GetComponent<Slot> (); }
	public Slot GetLeftBlockSlot () { return leftblock.GetComponent<Slot> (); }
	public Slot GetRightBlockSlot () { return rightblock.GetComponent<Slot> (); }

	//Verdadeiro quando a casa tem bloco
	public bool CheckBlock () {
		return Block.enabled;
	}

	//Uma peça encaixou nesta casa; um bloco fino vira bloco normal
	public void EngagePiece () {
		if (type == 2) {
			type = 0;
			Block.material = normalmaterial;
			FindObjectOfType<GameManager> ().GetMission ().SetFinePieces ();
		}
		Block.enabled = true;
		highlight.SetActive (false);
	}

	public void SetImageLoot (int _lootID) {
		lootimage.sprite = lootsprites [_lootID];
	}

	//O chefe quebra o bloco e deixa a casa vazia
	public void SetBossAttack () {
		Break ();
	}

	void Break () {
		type = 1;
		Block.material = normalmaterial;
		Block.enabled = false;
	}

	public void SetCooldownBomb (int _cooldown) {
		bombcooldown = _cooldown;
		cooldownlabel.text = bombcooldown.ToString ();
	}

	public void DecreaseCooldownBomb () {
		SetCooldownBomb (bombcooldown - 1);
	}

	public int GetCooldownBomb () {
		return bombcooldown;
	}

	//Destaca a bomba mais proxima de explodir
	public void ForceFX (int _cooldown) {
		bombanim.SetInteger ("cooldown", _cooldown);
		bombanim.SetTrigger ("force");
	}

	public void FXCooldown () {
		bombanim.SetInteger ("cooldown", bombcooldown);
	}

	//A bomba explode e a casa fica vazia
	public IEnumerator BlockBombExplode () {
		type = 1;
		bombanim.SetTrigger ("explode");
		yield return new WaitForSeconds (0.5f);
		Break ();
		FindObjectOfType<GameManager> ().GetTower ().UpdateBlocksList (false);
	}
}
