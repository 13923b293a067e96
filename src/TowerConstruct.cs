using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class TowerConstruct : MonoBehaviour {
	//LIST
	private List<Face> towerfaces;
	/// <summary>
	/// Renderers of every slot whose type is 0, rebuilt by UpdateBlocksList and returned by
	/// GetBlockList.
	/// </summary>
	private List<Renderer> blockson;
	private List<GameObject> blocksoff;
	/// <summary>
	/// Slots whose type is 4 (bomb pieces), rebuilt by UpdateBlocksList; MoveLaneDown counts their
	/// cooldowns down and the bomb effects read it.
	/// </summary>
	private List<Slot> blocksbomb;
	
	//GAMEOBJECT
	[Header("Positions")]
	public GameObject lanePrefab;
	public Transform towerBase;
	/// <summary>
	/// Stores the tower position on each turn; with the rotate powerup it also takes an upward
	/// offset of 25 plus a multiple of 90.
	/// </summary>
	private Vector3 lastPos;

	/// <summary>
	/// Set by DraggingPiece and cleared by ReleasePiece or ReleasePowerup, so each drag gets one
	/// release tween. It pairs with dragonce.
	/// </summary>
	private bool releaseonce;

	//INT
	[Header("Constants")]
	private int lines;
	/// <summary>
	/// Columns per lane; PreGame sets it to 4, and each lane prefab needs at least that many slot
	/// children.
	/// </summary>
	private int numcollum;
	private int walls;
	/// <summary>
	/// Level number that picks the sheet row "nivel_&lt;level&gt;_define" and the per-line rows in
	/// SpecialPieces; endless mode forces 10.
	/// </summary>
	public int level;
	private int maxlevel;
	/// <summary>
	/// Index 0–3 of the face turned toward the player. Rotation angles are multiples of 90 of it,
	/// and the score labels appear only on slots whose face equals it.
	/// </summary>
	public int currentFace;
	/// <summary>
	/// Lane count per face as the hierarchy stands now; it shrinks after lines break (MoveLaneDown)
	/// and grows when Endless appends a lane.
	/// </summary>
	public int actualmaxlines;
	/// <summary>
	/// Running total of full rows broken this game, read through GetLineCount.
	/// </summary>
	private int linecount;

	private WorldLevels world;
	private string letterpath;

	//START REFERENCIES
	[Header("Ref")]
	private GameManager gamemanager;
	private float startSwipeX;
	public GameObject shadowfx;
	public GameObject basetower;
	private Feedbackfx feedbackfx;

	//curve
	[Header("CURVE")]
	public iTween.EaseType curve;

	public bool endlessMode;

	/// <summary>
	/// Scratch value set as a side effect of GetStringByWorld: the number after "_" in a bomb cell,
	/// or 0 otherwise. BombPiece reads it right after the lookup that matched "4".
	/// </summary>
	private int _bombcooldown;

	/// <summary>
	/// Full rows found in the current pass of SelectDestroyLines. Each one raises the next row's
	/// score by 100, and MoveLaneDown resets it to 0.
	/// </summary>
	private int sequencelines;

	/// <summary>
	/// Count of full rows found in a pass; CheckFullLane resets it.
	/// </summary>
	private int _maxdown;

	/// <summary>
	/// Filled-slot counts per row index. A row is full at 16, meaning 4 faces times 4 columns.
	/// </summary>
	private List<int> allLanes;

	private List<int> _icelaneslist;

	private bool _supergold;

	private bool _superpearl;

	/// <summary>
	/// Index of the last full row found by SelectDestroyLines.
	/// </summary>
	private int fallingLaneIndex;

	/// <summary>
	/// Reads the mode, world, level and letter from the save data, then looks up the level count
	/// and lane count in the world's level sheet. It then builds the tower and sets whether turning
	/// is allowed. The world4, world5, worldAdjacency4 and worldAdjacency5 branches set neither
	/// maxlevel nor lines, so lines keeps its field value.
	/// </summary>
	public void PreGame() {
		endlessMode = SaveLoadLordaria.GetIsEndlessMode();

		numcollum = 4;
		walls = 4;
		if (endlessMode) {
			level = 10;
			world = WorldLevels.world1;
			letterpath = string.Empty;
		} else {
			level = SaveLoadLordaria.GetActualWorldLevel();
			world = (WorldLevels)System.Enum.Parse(typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());
			letterpath = SaveLoadLordaria.GetActualWorldLetter();
		}
		currentFace = 0;

		switch (world) {
		case WorldLevels.world1:
    		maxlevel = int.Parse(Google2u.LordariaLevels_mundo1.Instance.GetRow("quantidade_de_niveis")._Niveis_quant);
			lines = int.Parse(Google2u.LordariaLevels_mundo1.Instance.GetRow("nivel_" + level + "_define")._linha_quant);
			break;
    	case WorldLevels.world2:
    		maxlevel = int.Parse(Google2u.LordariaLevels_mundo2.Instance.GetRow("quantidade_de_niveis")._Niveis_quant);
			lines = int.Parse(Google2u.LordariaLevels_mundo2.Instance.GetRow("nivel_" + level + "_define")._linha_quant);
			break;
		case WorldLevels.world3:
    		maxlevel = int.Parse(Google2u.LordariaLevels_mundo3.Instance.GetRow("quantidade_de_niveis")._Niveis_quant);
			lines = int.Parse(Google2u.LordariaLevels_mundo3.Instance.GetRow("nivel_" + level + "_define")._linha_quant);
			break;
		case WorldLevels.world4:
			break;
		case WorldLevels.world5:
			break;

		case WorldLevels.worldAdjacency1:
    		maxlevel = int.Parse(Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("quantidade_de_niveis")._Niveis_quant);
			lines = int.Parse(Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow("nivel_" + letterpath + level + "_define")._linha_quant);
			break;
    	case WorldLevels.worldAdjacency2:
    		maxlevel = int.Parse(Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("quantidade_de_niveis")._Niveis_quant);
			lines = int.Parse(Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow("nivel_" + letterpath + level + "_define")._linha_quant);
			break;
		case WorldLevels.worldAdjacency3:
    		maxlevel = int.Parse(Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("quantidade_de_niveis")._Niveis_quant);
			lines = int.Parse(Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow("nivel_" + letterpath + level + "_define")._linha_quant);
			break;
		case WorldLevels.worldAdjacency4:
			break;
		case WorldLevels.worldAdjacency5:
			break;
		default:
			break;
		}

		// actualmaxlines must be set before PrepareTower, because UpdateNearestBlocks uses it to
		// decide whether a slot gets an up neighbour.
		actualmaxlines = lines;

		PrepareTower();

		// While GetTutorial returns false, turning stays locked until the tutorial index passes 3.
		// When GetTutorial returns true, canturn keeps its current value.
		if (!SaveLoadLordaria.GetTutorial()) {
			if (SaveLoadLordaria.GetTutorialIndex() <= 3) {
				canturn = false;
			} else {
				canturn = true;
			}
		}
	}

	/// <summary>
	/// The GameManager must be found before PreGame, because building the tower calls FinePieces,
	/// which reports to the mission through it.
	/// </summary>
	private void Awake() {
		gamemanager = FindObjectOfType<GameManager>();

		PreGame();
	}

	/// <summary>
	/// Waits one frame (a zero-second wait) and then plays the "turntower" hint effect.
	/// </summary>
	IEnumerator TurnTowerMaozinhaDelayed() {
		yield return new WaitForSeconds(0);
		Feedbackfx _feedbackfx = FindObjectOfType<Feedbackfx>();
		_feedbackfx.CallFX("turntower");
	}

	/// <summary>
	/// Instantiates the lanes of every face, builds the Face/Lane/Block model from the child
	/// hierarchy, and links neighbours. After that it applies the sheet piece codes. Faces must be
	/// the first walls children of this transform, and each lane prefab must hold numcollum slot
	/// children.
	/// </summary>
	private void PrepareTower () {
		blocksoff = new List<GameObject>();
		blockson = new List<Renderer>();
		towerfaces = new List<Face>();
		blocksbomb = new List<Slot>();
		
		// All lanes of face i are instantiated before any are linked, so GetChild(j+1) exists when
		// the up neighbour is set.
		for (int i = 0; i < walls; i++) {
			Face towerface = new Face();
			towerface.name = transform.GetChild(i).name;
			towerface.faceObject = transform.GetChild(i).gameObject;
			towerface.lanes = new List<Lane>();
			
			for (int j = 0; j < lines; j++) {
				GameObject newLane = Instantiate(lanePrefab);
				newLane.transform.parent = transform.GetChild(i);
				newLane.transform.localRotation = Quaternion.Euler(Vector3.zero);
				newLane.transform.localPosition = new Vector3(0, j, 0);
				newLane.transform.name = "Lane " + j;
			}
			
			for (int j = 0; j < lines; j++) {
				Lane towerLane = new Lane();
				towerLane.name = transform.GetChild(i).GetChild(j).name;
				towerLane.laneObject = transform.GetChild(i).GetChild(j).gameObject;
				towerLane.columns = new List<Block>();
				
				for (int k = 0; k < numcollum; k++) {
					Block towerBlock = new Block();
					towerBlock.name = transform.GetChild(i).GetChild(j).GetChild(k).name;
					towerBlock.blockObject = transform.GetChild(i).GetChild(j).GetChild(k).gameObject;
					
					UpdateNearestBlocks(i, j, k);
					
					towerLane.columns.Add(towerBlock);
				}
				
				towerface.lanes.Add(towerLane);
			}
			
			towerfaces.Add(towerface);
		}
		
		// Special pieces are applied in a second pass, after every face and lane exists.
		for (int i = 0; i < walls; i++) {
			for (int j = 0; j < lines; j++) {
				for (int k = 0; k < numcollum; k++) {
					SetSpecialPieces(i, j, k);
				}
			}
		}

		lastPos = transform.position;

		// Passing true makes the empty list take every slot whose CheckBlock is false, whatever
		// its type or renderer state.
		UpdateBlocksList(true);
		
		shadowfx.SetActive(true);
		basetower.SetActive(true);
	}

	/// <summary>
	/// Appends one lane on top of each face at height actualmaxlines, links it, opens its slots,
	/// and randomly empties some of them. The up links of the lane below are only set at the next
	/// full relink in MoveLaneDown.
	/// </summary>
	private void Endless() {
		int newlines = 1;
		for (int i = 0; i < walls; i++) {
			Face towerface = new Face();
			towerface.name = transform.GetChild(i).name;
			towerface.faceObject = transform.GetChild(i).gameObject;
			towerface.lanes = new List<Lane>();
			
			for (int j = 0; j < newlines; j++) {
				GameObject newLane = Instantiate(lanePrefab);
				newLane.transform.parent = transform.GetChild(i);
				newLane.transform.localRotation = Quaternion.Euler(Vector3.zero);
				newLane.transform.localPosition = new Vector3(0, actualmaxlines, 0);
				newLane.transform.name = "Lane " + actualmaxlines;
			}
			
			for (int j = 0; j < newlines; j++) {
				Lane towerLane = new Lane();
				towerLane.name = transform.GetChild(i).GetChild(actualmaxlines).name;
				towerLane.laneObject = transform.GetChild(i).GetChild(actualmaxlines).gameObject;
				towerLane.columns = new List<Block>();
				
				for (int k = 0; k < numcollum; k++) {
					Block towerBlock = new Block();
					towerBlock.name = transform.GetChild(i).GetChild(actualmaxlines).GetChild(k).name;
					towerBlock.blockObject = transform.GetChild(i).GetChild(actualmaxlines).GetChild(k).gameObject;
					
					UpdateNearestBlocks(i, actualmaxlines, k);
					
					towerLane.columns.Add(towerBlock);
				}
				
				towerface.lanes.Add(towerLane);
			}
			
			towerfaces.Add(towerface);

			PillarLane _pillar = transform.GetChild(i).GetChild(actualmaxlines).gameObject.GetComponent<PillarLane>();
			_pillar.OpenAllSlotsEndless();
		}
		

		for (int i = 0; i < walls; i++) {
			for (int j = 0; j < newlines; j++) {
				for (int k = 0; k < numcollum; k++) {
					EndlessSlots(i, actualmaxlines, k);
				}
			}
		}

		// Face 0's lane count stands for all faces; lanes are added and removed on all four
		// together.
		actualmaxlines = transform.GetChild(0).childCount;

		UpdateBlocksList(true);
	}

	/// <summary>
	/// Random.Range(0, 100) returns 0 to 99, so values 51 to 99 empty the slot, a 49 in 100 chance.
	/// </summary>
	void EndlessSlots(int _towerface, int _line, int _collum) {
		int _random = Random.Range(0, 100);
		if (_random > 50) {
			EmptyPiece(_towerface, _line, _collum);
		}
	}

	/// <summary>
	/// Hides the slot's renderer and marks it type 1. UpdateBlocksList and CheckFullLane both read
	/// that renderer state.
	/// </summary>
	void EmptyPiece(int _towerface, int _line, int _collum) {
		transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Renderer>().enabled = false;
		Slot _slot = transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Slot>();
		_slot.type = 1;
	}

	/// <summary>
	/// Also raises the mission's total, so every type-2 piece placed at build time counts toward
	/// it.
	/// </summary>
	void FinePieces(int _towerface, int _line, int _collum) {
		Slot _slot = transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Slot>();
		_slot.SetMaterialFino();
		_slot.type = 2;

		gamemanager.GetMission().SetTotalFinePieces();
	}

	/// <summary>
	/// Uses the _bombcooldown that the lookup in SpecialPieces just parsed; for example a cell
	/// "4_3" gives a bomb with cooldown 3.
	/// </summary>
	void BombPiece(int _towerface, int _line, int _collum) {
		Slot _slot = transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Slot>();
		_slot.SetMaterialBomb();
		_slot.type = 4;
		_slot.SetCooldownBomb(_bombcooldown);
	}

	void GoldPiece(int _towerface, int _line, int _collum) {
		Slot _slot = transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Slot>();
		_slot.SetMaterialGold();
		_slot.type = 11;
	}

	void PearlPiece(int _towerface, int _line, int _collum) {
		Slot _slot = transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Slot>();
		_slot.SetMaterialPearl();
		_slot.type = 12;
	}

	void EnergyPiece(int _towerface, int _line, int _collum) {
		Slot _slot = transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Slot>();
		_slot.SetMaterialEnergy();
		_slot.type = 13;
	}

	void MagicWandPiece(int _towerface, int _line, int _collum) {
		Slot _slot = transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Slot>();
		_slot.SetMaterialMagic();
		_slot.type = 14;
	}

	//ICES

	void IceAndGoldPiece(int _towerface, int _line, int _collum) {
		// Gives the same material and type 11 as GoldPiece, so row-clear loot treats it as gold.
		Slot _slot = transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Slot>();
		_slot.SetMaterialGold();
		_slot.type = 11;
	}

	/// <summary>
	/// Gives the same material and type 12 as PearlPiece.
	/// </summary>
	void IceAndPearl(int _towerface, int _line, int _collum) {
		Slot _slot = transform.GetChild(_towerface).GetChild(_line).GetChild(_collum).gameObject.GetComponent<Slot>();
		_slot.SetMaterialPearl();
		_slot.type = 12;
	}

	/// <summary>
	/// Writes the slot's face, lane and column indices and links up to four neighbours within the
	/// same face. Edge slots get no link on the missing side, for example column 0 has no left
	/// neighbour.
	/// </summary>
	void UpdateNearestBlocks(int i, int j, int k) {
	
		Slot _slot = transform.GetChild(i).GetChild(j).GetChild(k).GetComponent<Slot>();
		_slot.lane = j;
		_slot.column = k;
		_slot.face = i;
		
		if (k + 1 < numcollum) {
			_slot.SetRightBlock(transform.GetChild(i).GetChild(j).GetChild(k+1).gameObject);
		}
		
		if (k > 0) {
			_slot.SetLeftBlock(transform.GetChild(i).GetChild(j).GetChild(k-1).gameObject);
		}
							
		// The top lane (j equal to actualmaxlines - 1) gets no up neighbour.
		if (j + 1 < actualmaxlines) {
			_slot.SetUpBlock(transform.GetChild(i).GetChild(j+1).GetChild(k).gameObject);
		}
		
		if (j > 0) {
			_slot.SetDownBlock(transform.GetChild(i).GetChild(j-1).GetChild(k).gameObject);
		}
		
		
	}

	/// <summary>
	/// Re-indexes and relinks every slot after lanes have been removed or added, going by current
	/// sibling order.
	/// </summary>
	void UpdateNearestBlocks() {
	
		for (int i = 0; i < walls; i++) {
			for (int j = 0; j < actualmaxlines; j++) {
				for (int k = 0; k < numcollum; k++) {

					Slot _slot = transform.GetChild(i).GetChild(j).GetChild(k).GetComponent<Slot>();
					_slot.lane = j;
					_slot.column = k;
					_slot.face = i;
					
					if (k + 1 < numcollum) {
						_slot.SetRightBlock(transform.GetChild(i).GetChild(j).GetChild(k+1).gameObject);
					}
					
					if (k > 0) {
						_slot.SetLeftBlock(transform.GetChild(i).GetChild(j).GetChild(k-1).gameObject);
					}
										
					if (j + 1 < actualmaxlines) {
						_slot.SetUpBlock(transform.GetChild(i).GetChild(j+1).GetChild(k).gameObject);
					}
					
					if (j > 0) {
						_slot.SetDownBlock(transform.GetChild(i).GetChild(j-1).GetChild(k).gameObject);
					}
					
					
				}
			}
		}
	}
	
	/// <summary>
	/// Runs after the intro wait. It opens every lane's slots and applies the tutorial turn lock
	/// and hints. Then it refreshes the piece lists and starts the bomb countdown effects.
	/// </summary>
	public IEnumerator EnableTowerAnimation() {

        // The starting value of 2 is always replaced: 1.25 s when GetTutorial returns false, else
        // 1.75 s.
        float delay = 2f;
        if (!SaveLoadLordaria.GetTutorial()) {
      		delay = 1.25f;
        } else {
            delay = 1.75f;
        }

        yield return new WaitForSeconds(delay);

        AudioSFX.instance.PlayTowerEnter();

		for (int i = 0; i < walls; i++) {
			for (int j = 0; j < lines; j++) {
				PillarLane _pillar = transform.GetChild(i).GetChild(j).gameObject.GetComponent<PillarLane>();
				_pillar.OpenAllSlots();
			}
		}	

		if (!SaveLoadLordaria.GetTutorial()) {
			if (SaveLoadLordaria.GetTutorialIndex() <= 3) {
				canturn = false;
			} else {
				canturn = true;
				StartCoroutine(TurnTowerMaozinhaDelayed());
				gamemanager.GetDialogue().CommandsTips(Tutorials.rotateTower);
			}
		}

		yield return new WaitForSeconds(0.1f);
		UpdateBlocksList(false);

		// Finds the lowest bomb cooldown, starting from 1000. If it is above 3, only the bombs
		// sharing that lowest value get ForceFX. Otherwise every bomb shows FXCooldown. With
		// cooldowns 5 and 7, only the bomb at 5 is forced.
		int _lessCD = 1000;
		bool _highbombcd = false;
		for (int i = 0; i < GetBlockBombList().Count; i++) {
			if (_lessCD > GetBlockBombList()[i].bombcooldown) {
				_lessCD = GetBlockBombList()[i].bombcooldown;
			}
		}
		if (_lessCD > 3) {
			_highbombcd = true;
		}
		for (int i = 0; i < GetBlockBombList().Count; i++) {
			if (_highbombcd) {
				if (GetBlockBombList()[i].bombcooldown == _lessCD) {
					GetBlockBombList()[i].ForceFX(_lessCD);
				} else {
					GetBlockBombList()[i].FXCooldown();
				}
			} else {
				GetBlockBombList()[i].FXCooldown();
			}
		}
	}

	/// <summary>
	/// Maps the face index to a column prefix, builds the sheet row key for this line, and turns
	/// the cell's code into a piece type. Codes not listed, including "0", leave the slot as it is.
	/// </summary>
	void SpecialPieces(int _towerface, int _line, int _collum) {
		string _directionwall = string.Empty;
		
		switch (_towerface) {
			case 0:
			_directionwall = "col_east_";
			break;
			
			case 1:
			_directionwall = "col_south_";
			break;
			
			case 2:
			_directionwall = "col_north_";
			break;
			
			case 3:
			_directionwall = "col_west_";
			break;
			
			default:
			break; 
		}

		string _path = string.Empty;
		// For the first enum value, world2 and world3, the key is "nivel_<level>_linha_<line>",
		// for example "nivel_5_linha_2". Every other world puts letterpath before the level.
		if (world == 0 || world == WorldLevels.world2 || world == WorldLevels.world3) {
			_path = "nivel_" + level + "_linha_" + _line;
		} else {
			_path = "nivel_" + letterpath + level + "_linha_" + _line;
		}


		// Each branch repeats the lookup, so a cell is read up to nine times. The code is matched
		// after the "_" suffix is dropped, so "4_3" matches "4".
		if (GetStringByWorld(_path, _directionwall + _collum, world) == "1") {
			EmptyPiece(_towerface, _line, _collum);
		} else if (GetStringByWorld(_path, _directionwall + _collum, world) == "2") {
			FinePieces(_towerface, _line, _collum);
		} else if (GetStringByWorld(_path, _directionwall + _collum, world) == "4") {
			BombPiece(_towerface, _line, _collum);
		} else if (GetStringByWorld(_path, _directionwall + _collum, world) == "11") {
			GoldPiece(_towerface, _line, _collum);
		} else if (GetStringByWorld(_path, _directionwall + _collum, world) == "12") {
			PearlPiece(_towerface, _line, _collum);
		} else if (GetStringByWorld(_path, _directionwall + _collum, world) == "13") {
			EnergyPiece(_towerface, _line, _collum);
		} else if (GetStringByWorld(_path, _directionwall + _collum, world) == "14") {
			MagicWandPiece(_towerface, _line, _collum);
		} else if (GetStringByWorld(_path, _directionwall + _collum, world) == "31") {
			IceAndGoldPiece(_towerface, _line, _collum);
		} else if (GetStringByWorld(_path, _directionwall + _collum, world) == "32") {
			IceAndPearl(_towerface, _line, _collum);
		}
	}

	/// <summary>
	/// Reads one cell from the sheet that matches the world and returns the part before the first
	/// "_". world4, world5, worldAdjacency4, worldAdjacency5 and the default all read the mundo1
	/// sheet.
	/// </summary>
	public string GetStringByWorld(string _pathRow, string _pathStringData, WorldLevels _world) {
		string _pieceID;
		string [] _pieceIDArray;
		switch (_world) {
		case WorldLevels.world1:
			_pieceID = Google2u.LordariaLevels_mundo1.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			// Only bomb cells carry a suffix that is read. "4" alone gives a cooldown of 0, and a
			// suffix that is not a number makes int.Parse throw.
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}
			return _pieceIDArray[0];
		case WorldLevels.world2:
			_pieceID = Google2u.LordariaLevels_mundo2.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}

			return _pieceIDArray[0];
		case WorldLevels.world3:
			_pieceID = Google2u.LordariaLevels_mundo3.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}
			return _pieceIDArray[0];
		case WorldLevels.world4:
			_pieceID = Google2u.LordariaLevels_mundo1.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}
			return _pieceIDArray[0];
		case WorldLevels.world5:
			_pieceID = Google2u.LordariaLevels_mundo1.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}
			return _pieceIDArray[0];

		case WorldLevels.worldAdjacency1:
			_pieceID = Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}
			return _pieceIDArray[0];
		case WorldLevels.worldAdjacency2:
			_pieceID = Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}

			return _pieceIDArray[0];
		case WorldLevels.worldAdjacency3:
			_pieceID = Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}
			return _pieceIDArray[0];
		case WorldLevels.worldAdjacency4:
			_pieceID = Google2u.LordariaLevels_mundo1.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}
			return _pieceIDArray[0];
		case WorldLevels.worldAdjacency5:
			_pieceID = Google2u.LordariaLevels_mundo1.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}
			return _pieceIDArray[0];
		default:
			_pieceID = Google2u.LordariaLevels_mundo1.Instance.GetRow(_pathRow).GetStringData(_pathStringData); 
			_pieceIDArray = _pieceID.Split('_');
			_bombcooldown = 0;
			if (_pieceIDArray[0] == "4" && _pieceIDArray.Length > 1) {
				_bombcooldown = int.Parse(_pieceIDArray[1]);
			}
			return _pieceIDArray[0];
		}
	}

	void SetSpecialPieces(int _towerface, int _line, int _collum) {
		SpecialPieces(_towerface, _line, _collum);
	}
	
	/// <summary>
	/// Filled anew by SelectDestroyLines. The lanes of each full row go in as four entries in a
	/// row, one per face in face order.
	/// </summary>
	List<Slot> _iceblocklist = new List<Slot>();
	List<GameObject> _destroylines = new List<GameObject>();

	public int GetLineCount() {
		return linecount;
	}

	public int GetMaxLine() {
		return lines;
	}

	/// <summary>
	/// Counts the visible slots of every row across all four faces, then starts SelectDestroyLines.
	/// It expects 4 faces with 4 columns each.
	/// </summary>
	public void CheckFullLane() {
		_maxdown = 0;
		_firstline = -1;

		allLanes = new List<int>();
		// allLanes gets one entry per face-lane pair, but counts only ever go into indices up to
		// the lane count. Each row index therefore sums all four faces, and the later entries stay
		// 0.
		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < transform.GetChild(i).childCount; j++) {
				allLanes.Add(0);
				for (int k = 0; k < 4; k++) {
					if (transform.GetChild(i).GetChild(j).GetChild(k).GetComponent<Renderer>().enabled) {	
						allLanes[j]++;
					}
				}
			}
		}

		StartCoroutine(SelectDestroyLines());
	}
	
	/// <summary>
	/// Scores and collects the full rows and sums their loot and bomb bonuses. It shows labels on
	/// the front face and animates or freezes the rows. Then it schedules MoveLaneDown.
	/// </summary>
	IEnumerator SelectDestroyLines() {
		_destroylines = new List<GameObject>();
		_iceblocklist = new List<Slot>();

		int _scorelines = 0;
		bool isloot = false;
		int lootquant = 0;
		int lootID = -1;

		int _brokenline = -1;

		int _bombscore = 0;

		for (int i = 0; i < allLanes.Count; i++) {
			
			// 16 visible slots means the row is complete on all four faces.
			if (allLanes[i] == 16) {
				gamemanager.GetCameraLordaria().setlimits = false;
				linecount++;
				if (_firstline < 0) {_firstline = i;}
				_maxdown++;
				
				SaveLoadLordaria.SetLinesBroken(1);

				// Each further row in the same pass earns 100 more: 220, then 320, then 420, 960
				// in total for three rows.
				int _score = 220 + 100 * sequencelines;
				_scorelines += _score;
				gamemanager.Score(_score, true);
				 
				sequencelines++;

				_supergold = false;
				_superpearl = false;

				// Walks the four faces of the full row. It adds each face's lane to _destroylines
				// and checks each slot's type for loot (11, 12, 13, 14) and bombs (4, worth 2000
				// each).
				for (int j = 0; j < 4; j++) {

					_destroylines.Add(transform.GetChild(j).GetChild(i).gameObject);
					_brokenline = i;
					for (int k = 0; k < 4; k++) {
						if (transform.GetChild(j).GetChild(i).GetChild(k).GetComponent<Slot>().type == 11) {
							gamemanager.GetLoot().SetExtraGold();
							lootquant++;
							isloot = true;
							lootID = 0;
							_supergold = true;
						}
						if (transform.GetChild(j).GetChild(i).GetChild(k).GetComponent<Slot>().type == 13) {
							gamemanager.GetLoot().SetExtraEnergy();
							lootquant++;
							isloot = true;
							lootID = 1;
						}
						if (transform.GetChild(j).GetChild(i).GetChild(k).GetComponent<Slot>().type == 12) {
							gamemanager.GetLoot().SetExtraPearl();
							lootquant++;
							isloot = true;
							lootID = 2;
							_superpearl = true;
						}
						if (transform.GetChild(j).GetChild(i).GetChild(k).GetComponent<Slot>().type == 14) {
							gamemanager.GetLoot().SetExtraMagic();
							lootquant++;
							isloot = true;
							lootID = 4;
						}
						if (transform.GetChild(j).GetChild(i).GetChild(k).GetComponent<Slot>().type == 4) {
							_bombscore += 2000;
						}

					}
				}
				
				fallingLaneIndex = i;
			
			}
		}

		gamemanager.GetMission().BrokenLines(sequencelines);
		StartCoroutine(SoundDelayed(sequencelines));
		#region set score
		bool _ice = false;
		// The labels go on column 0 of the last broken row, only on the face that matches
		// currentFace, and only if that label is not already showing.
		if (_scorelines > 0) {
			for (int j = 0; j < 4; j++) {
				Slot _slot = transform.GetChild(j).GetChild(_brokenline).GetChild(0).GetComponent<Slot>();
				if (_slot.face == currentFace) {
					if (_slot.scoreline != null) {
						if (!_slot.scoreline.activeSelf) {
							_slot.scoreline.SetActive(true);
							_slot.scorelabel.text = _scorelines.ToString();
						
							if (_bombscore > 0) {
								gamemanager.Score(_bombscore, true);
								_slot.bombline.SetActive(true);
								_slot.bomblabel.text = _bombscore.ToString();
							}

							if (isloot) {
								_slot.lootline.SetActive(true);
								
								// The "alot" effect needs more than two loot pieces and a last
								// loot ID of gold (0) or pearl (2). If both gold and pearl were
								// cleared, materials 0 and 1 are mixed.
								if (lootquant > 2) {
									int _material = 0;
									bool superLoot = false;
									if (lootID == 0) {
										_material = 0;
										superLoot = true;
											
									} else if (lootID == 2) {
										_material = 1;
										superLoot = true;
									}
									
									if (superLoot) {
	                        			_slot.lootline.GetComponent<Animator>().SetTrigger("alot");
	                        			if (_supergold && _superpearl) {
	                        				_slot.lootline.GetComponent<ParticleController>().ChangeMaterial(0, 1);
	                        			} else {
	                        				_slot.lootline.GetComponent<ParticleController>().ChangeMaterial(_material, _material);
	                        			}
									}
								}
								_slot.SetImageLoot(lootID);
							}
						}
					}
				}
			}
		}
		#endregion
		#region lanes anim
		#region faces falling
		// Steps by 4 so that i to i+3 are the four face lanes of one row. If any of them is an ice
		// lane, all four freeze and no destroy animation plays. Rows are spaced 0.2 s apart.
		for (int i = 0; i < _destroylines.Count; i+=4) {
			if (_destroylines[i] != null) {
				if (_destroylines[i].GetComponent<PillarLane>().GetIsIceLane() || _destroylines[i + 1].GetComponent<PillarLane>().GetIsIceLane() || _destroylines[i + 2].GetComponent<PillarLane>().GetIsIceLane() || _destroylines[i + 3].GetComponent<PillarLane>().GetIsIceLane()) {
					_destroylines[i].GetComponent<PillarLane>().FreezeSlots();
					_destroylines[i + 1].GetComponent<PillarLane>().FreezeSlots();
					_destroylines[i + 2].GetComponent<PillarLane>().FreezeSlots();
					_destroylines[i + 3].GetComponent<PillarLane>().FreezeSlots();
					gamemanager.GetUImanager().IceDamage();
				} else {
					_destroylines[i].GetComponent<Animator>().enabled = true;
					_destroylines[i].GetComponent<Animator>().SetTrigger("destroy");

					_destroylines[i + 1].GetComponent<Animator>().enabled = true;
					_destroylines[i + 1].GetComponent<Animator>().SetTrigger("destroy");

					_destroylines[i + 2].GetComponent<Animator>().enabled = true;
					_destroylines[i + 2].GetComponent<Animator>().SetTrigger("destroy");
					
					_destroylines[i + 3].GetComponent<Animator>().enabled = true;
					_destroylines[i + 3].GetComponent<Animator>().SetTrigger("destroy");
				}
				yield return new WaitForSeconds(0.2f);
			} else {
				yield return new WaitForSeconds(0f);
			}
		}
		// MoveLaneDown runs 0.5 s after the last row has been handled.
		Invoke("MoveLaneDown", 0.5f);
		#endregion
		#endregion
	}

	/// <summary>
	/// Plays one break sound per broken row, 0.1 s apart.
	/// </summary>
	IEnumerator SoundDelayed(int _max) {
		for (int i = 0; i < _max; i++) {
			yield return new WaitForSeconds(0.1f);
			AudioSFX.instance.BreakeLine();
		}
	}

	/// <summary>
	/// Rebuilds the bomb, type-0 and empty lists from all slots, inactive ones included. When
	/// _first is false it also opens or closes the tower bomb UI, depending on whether any bomb is
	/// left.
	/// </summary>
	public void UpdateBlocksList(bool _first) {
		var list = new List<Slot>(transform.GetComponentsInChildren<Slot>(true));
		blockson.Clear();
		blocksoff.Clear();
		blocksbomb.Clear();
		for (int i = 0; i < list.Count; i++) {
			
			if (list[i].GetComponent<Slot>().type == 4) {
				blocksbomb.Add(list[i].GetComponent<Slot>());
			}
			if (list[i].GetComponent<Slot>().type == 0) {
				blockson.Add(list[i].GetComponent<Renderer>());
			}

			// After the first build, a visible type-1 slot is skipped. Any other slot joins the
			// empty list when CheckBlock returns false.
			if ((list[i].GetComponent<Renderer>().enabled && list[i].GetComponent<Slot>().type == 1) || _first) {
				
				if (_first && !list[i].CheckBlock()) {
					blocksoff.Add(list[i].gameObject);
				}
				
			} else if (!list[i].CheckBlock()) {
				blocksoff.Add(list[i].gameObject);
			}
			
		}
		#region bombfocus
		if (blocksbomb.Count > 0 && !_first) {
			FindBombs();
		} else if (!_first) {
			gamemanager.GetUImanager().BombFXClose();
		}

		#endregion
	}

	/// <summary>
	/// Index of the first full row in the latest pass, or -1 when there was none. Set by
	/// SelectDestroyLines and read by MoveLaneDown.
	/// </summary>
	int _firstline = -1;
	
	public void FindBombs() {
		if (blocksbomb.Count > 0 && blocksbomb != null) {
			gamemanager.GetUImanager().BombFX();
		}
	}

	/// <summary>
	/// Runs after row clears. It resets each lane's index and height from its sibling order and
	/// checks for a win. It then relinks the slots and hands the turn to a piece choice or the
	/// boss. Finally it counts bombs down and, in endless mode, appends a lane.
	/// </summary>
	void MoveLaneDown () {
		
		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < transform.GetChild(i).childCount; j++) {
				for (int k = 0; k < 4; k++) {
					transform.GetChild(i).GetChild(j).GetChild(k).GetComponent<Slot>().lane = j;
					// The lane's y becomes its index minus 0.98, so lane 0 sits at -0.98 and lane
					// 3 at 2.02.
					transform.GetChild(i).GetChild(j).gameObject.transform.position = new Vector3(transform.GetChild(i).GetChild(j).gameObject.transform.position.x, transform.GetChild(i).GetChild(j).GetChild(0).GetComponent<Slot>().lane - 0.98f, transform.GetChild(i).GetChild(j).gameObject.transform.position.z);
					// The camera shakes only when a full row was found below the top lane.
					if (_firstline >= 0 && _firstline < actualmaxlines -1) {
						gamemanager.GetCameraLordaria().Shake();
					}
				}
			}
		}
		#region win
		// Any face without lanes ends the game. Victory is called only while life points remain,
		// and the method returns before the turn moves on.
		for (int i = 0; i < 4; i++) {
			if (transform.GetChild(i).childCount <= 0) {
				shadowfx.SetActive(false);
				gamemanager.GetUImanager().CloseHP();
				Feedbackfx _feedbackfx = FindObjectOfType<Feedbackfx>();
				_feedbackfx.ClearFX();
				swipe = false;
				if (gamemanager.GetUImanager().GetLifePoints() > 0) {
					gamemanager.Victory();
				}
				return;
			}
		}
		#endregion
		actualmaxlines = transform.GetChild(0).childCount;

		UpdateNearestBlocks();

		if(!SaveLoadLordaria.GetBoss()) {
			gamemanager.ChoicePiece();
		} else {
			canturn = false;
			gamemanager.GetBoss().BossTurn();
		}

		#region Countdowns
		// Each bomb loses one cooldown step per turn. At 0 or below it explodes and the mission
		// and save data are updated. The lists are rebuilt afterwards.
		if (blocksbomb != null) {
			for (int i = 0; i < blocksbomb.Count; i++) {
				if (blocksbomb[i] == null) continue;
				blocksbomb[i].DecreaseCooldownBomb();
				if (blocksbomb[i].GetCooldownBomb() <= 0) {
					StartCoroutine(blocksbomb[i].BlockBombExplode());
					gamemanager.GetUImanager().CloseFXBombTower();
					gamemanager.GetMission().CheckBombs();

					SaveLoadLordaria.SetSharkPiece();
				}
			}
		}
		#endregion
		UpdateBlocksList(false);
		gamemanager.GetUImanager().FindBombRotate();
		if (blocksbomb.Count > 0) {
			FindBombs();
		}

		// Same lowest-cooldown rule as in EnableTowerAnimation, but here bombs that are not forced
		// get no FXCooldown call.
		int _lessCD = 1000;
		bool _highbombcd = false;
		for (int i = 0; i < GetBlockBombList().Count; i++) {
			if (_lessCD > GetBlockBombList()[i].bombcooldown) {
				_lessCD = GetBlockBombList()[i].bombcooldown;
			}
		}
		if (_lessCD > 3) {
			_highbombcd = true;
		}
		for (int i = 0; i < GetBlockBombList().Count; i++) {
			if (_highbombcd) {
				if (GetBlockBombList()[i].bombcooldown == _lessCD) {
					GetBlockBombList()[i].ForceFX(_lessCD);
				}
			}
		}

		sequencelines = 0;

		// In endless mode a new lane is appended every time this method runs, full rows or not.
		if (endlessMode) {
			Endless();
		}
	}

	/// <summary>
	/// Gate for RotateTowerLeft and RotateTowerRight. A turn clears it, and ResetBtns sets it again
	/// once the tween time has passed.
	/// </summary>
	bool canturn = true;
	
	public void RotateClickBtn() {
		SaveLoadLordaria.SetTowerRotateBtnClick(1);
	}

	/// <summary>
	/// Turns the tower one face back, wrapping 0 to 3, and disables both buttons until ResetBtns
	/// runs. It closes the rotate tip when the world is the first enum value, the level is 4 and
	/// GetTutorial returns false.
	/// </summary>
	public void RotateTowerLeft () {
		if (!canturn) {return;}

		if (world == 0 && SaveLoadLordaria.GetActualWorldLevel() == 4 && !SaveLoadLordaria.GetTutorial()) {
			gamemanager.GetDialogue().CloseTipsRotateTowerTutorial();
		}
		canturn = false;

		gamemanager.GetUImanager().leftbtn.GetComponentInChildren<BoxCollider>().enabled = false;
		gamemanager.GetUImanager().rightbtn.GetComponentInChildren<BoxCollider>().enabled = false;

	#region towerTWEEN
		currentFace--;
		if(currentFace < 0) {
			currentFace = 3;
		}
		// With the powerup, the offset comes from the face before the new one: new face 0 gives a
		// direction of 3 and an offset of 270 + 25 = 295.
		if (!rotatepowerup) {
			lastPos = transform.position;
		} else {
			int _direction = currentFace -1;
			if (_direction < 0) {
				_direction = 3;
			} else if (_direction > 3) {
				_direction = 0;
			}
			float _angletarget = Mathf.Abs(-90 * _direction);
			_angletarget += 25;
			lastPos = new Vector3(transform.position.x, transform.position.y + _angletarget, transform.position.z);
		}
		if (feedbackfx == null) {
			feedbackfx = FindObjectOfType<Feedbackfx>();
		}
		if (world == WorldLevels.world2 || world == WorldLevels.world3) {
			if (SaveLoadLordaria.GetActualWorldLevel() == 1) {
				feedbackfx.ClearFX();
			}
		}
		#endregion
		gamemanager.GetUImanager().FindBombRotate();
		Rotate(false);
	}

	/// <summary>
	/// Mirror of RotateTowerLeft: the face index goes up, wrapping 3 to 0, and the tween turns
	/// clockwise.
	/// </summary>
	public void RotateTowerRight () {
		if (!canturn) {return;}

		if (world == 0 && SaveLoadLordaria.GetActualWorldLevel() == 4 && !SaveLoadLordaria.GetTutorial()) {
			gamemanager.GetDialogue().CloseTipsRotateTowerTutorial();
		}
		canturn = false;

		gamemanager.GetUImanager().leftbtn.GetComponentInChildren<BoxCollider>().enabled = false;
		gamemanager.GetUImanager().rightbtn.GetComponentInChildren<BoxCollider>().enabled = false;

	#region towerTWEEN
		currentFace++;
		if(currentFace > 3) {
			currentFace = 0;
		}
		if (!rotatepowerup) {
			lastPos = transform.position;
		} else {
			int _direction = currentFace -1;
			if (_direction < 0) {
				_direction = 3;
			} else if (_direction > 3) {
				_direction = 0;
			}
			float _angletarget = 25 + (90 * _direction);
			lastPos = new Vector3(transform.position.x, transform.position.y + _angletarget, transform.position.z);
		}
		if (feedbackfx == null) {
			feedbackfx = FindObjectOfType<Feedbackfx>();
		}
		if (world == WorldLevels.world2 || world == WorldLevels.world3) {
			if (SaveLoadLordaria.GetActualWorldLevel() == 1) {
				feedbackfx.ClearFX();
			}
		}
	#endregion
		gamemanager.GetUImanager().FindBombRotate();
		Rotate(true);
	}
	
	/// <summary>
	/// Target y angle, in degrees, of the last turn.
	/// </summary>
	private float actualRotation;
	
	/// <summary>
	/// Normal play adds 25 degrees to 90 times the face, so face 2 gives 205 in either direction.
	/// With the powerup the angle is just 90 times the face, so face 2 gives 180.
	/// </summary>
	public void Rotate (bool clockWise) {

		float _duration = 0.15f;
				
		if (rotatepowerup) { //powerup direction
			if (clockWise) {
				actualRotation = 90 * currentFace;
			} else {
				actualRotation = Mathf.Abs(-90 * currentFace);
			}
		} else { //normal direction
			if (clockWise) {
				actualRotation = 25 + 90 * currentFace;
			} else {
				actualRotation = Mathf.Abs(-90 * currentFace);
				actualRotation += 25;
			}
		}
		
		RotateTween(actualRotation, _duration);
	}

	/// <summary>
	/// Set through RotatePowerup; it removes the 25-degree tilt from turns.
	/// </summary>
	bool rotatepowerup;

	public void RotatePowerup(bool _rotatepowerup) {
		rotatepowerup = _rotatepowerup;
	}

	/// <summary>
	/// Takes one life point per fallen piece and records the match. After 1 s it calls ReleasePiece
	/// and then CheckFullLane.
	/// </summary>
	public void SetPieceInTower(int _fallenpieces) {
		if (_fallenpieces > 0) {
			gamemanager.GetUImanager().SetLife(-_fallenpieces, false);
			SaveLoadLordaria.SetBlocksWasteds(_fallenpieces);
		}
		SaveLoadLordaria.SetTotalMatches(1);
		Invoke("ReleasePiece", 1);
		Invoke("CheckFullLane", 1);
	}
	
	/// <summary>
	/// Set again by a release, so the drag tween runs once per drag.
	/// </summary>
	bool dragonce = true;
	
	/// <summary>
	/// Turns the tower to 90 times the face with no 25-degree offset, zooms in, and blocks swipes
	/// until ReleasePiece runs its DelaySwipe.
	/// </summary>
	public void DraggingPiece () {
		if (dragonce) {
			#region towerTWEEN
			swipe = false;
			float _duration = 0.15f;
			float _angletarget = 90 * currentFace;
			RotateTween(_angletarget, _duration);
			releaseonce = true;
			dragonce = false;
			gamemanager.GetCameraLordaria().Zoomin();
			gamemanager.GetUImanager().CloseBombFXGameObject();
			#endregion
		}
	}

	
	public void ReleasePiece () {
		if (releaseonce) {
			StartCoroutine(DelaySwipe());
			#region towerTWEEN
			float _duration = 0.15f;
			// Restores the offset: face 1 returns to 115 degrees.
			float _angletarget = 25 + (90 * currentFace);
			RotateTween(_angletarget, _duration);
			releaseonce = false;
			dragonce = true;
			gamemanager.GetCameraLordaria().Zoomout();
			gamemanager.GetUImanager().CanvasON();
			gamemanager.GetUImanager().FindBombRotate();
			#endregion
		}
	}

	/// <summary>
	/// Same as ReleasePiece, but without the delayed swipe or the bomb UI refresh.
	/// </summary>
	public void ReleasePowerup () {
		if (releaseonce) {
			#region towerTWEEN
			float _duration = 0.15f;
			float _angletarget = 25 + (90 * currentFace);
			RotateTween(_angletarget, _duration);
			releaseonce = false;
			dragonce = true;
			gamemanager.GetCameraLordaria().Zoomout();
			gamemanager.GetUImanager().CanvasON();
			#endregion
		}
	}

	/// <summary>
	/// Starts an iTween on the y angle under the name "Tower Rotation" using the curve field, then
	/// schedules ResetBtns for the same duration.
	/// </summary>
	private void RotateTween (float _rotation, float _duration) {
		AudioSFX.instance.RotateTower();
		AudioSFX.instance.Click3();
		iTween.RotateTo(gameObject,iTween.Hash("y",_rotation,"time",_duration,"name","Tower Rotation", "easetype", curve));
		StartCoroutine(ResetBtns(_duration));
	}

	/// <summary>
	/// Runs after the tween time. It re-enables both buttons, clears swipe and restores canturn,
	/// applying the same tutorial lock as PreGame.
	/// </summary>
	IEnumerator ResetBtns(float _duration) {
		yield return new WaitForSeconds(_duration);
		gamemanager.GetUImanager().leftbtn.GetComponentInChildren<BoxCollider>().enabled = true;
		gamemanager.GetUImanager().rightbtn.GetComponentInChildren<BoxCollider>().enabled = true;
		swipe = false;
		if (!SaveLoadLordaria.GetTutorial()) {
			if (SaveLoadLordaria.GetTutorialIndex() <= 3) {
				canturn = false;
			} else {
				canturn = true;
			}
		} else {
			canturn = true;
		}
		
	}
	
	public bool swipe;
	
	/// <summary>
	/// Tracks a press-and-release swipe. It does nothing during dialogue, and pressing 9 appends an
	/// endless lane.
	/// </summary>
	void Update() {
		if (gamemanager.gamecontrol == GameController.dialogue) return;

		if (Input.GetKeyDown(KeyCode.Alpha9)) {
			Endless();
		}
		
		// A press starts a swipe only while choosing a piece or waiting, and it returns so the
		// release is checked in a later frame.
		if (Input.GetMouseButtonDown(0)) {
			if (gamemanager.gamecontrol == GameController.choicepiece || gamemanager.gamecontrol == GameController.wait) {
				startSwipeX = Input.mousePosition.x;
				swipe = true;
				return;
			}
		}
	
		if (swipe) {
			if (Input.GetMouseButtonUp(0) && gamemanager.gamecontrol != GameController.draggingpiece) {
				// The swipe must travel more than Screen.width/20 pixels (integer division), which
				// is 54 on a screen 1080 wide. Moving right turns left, and moving left turns
				// right.
				if (Input.mousePosition.x > startSwipeX + Screen.width/20) {
					SaveLoadLordaria.SetTowerRotateSlice(1);
					RotateTowerLeft();
				} else if (Input.mousePosition.x < startSwipeX - Screen.width/20) {
					SaveLoadLordaria.SetTowerRotateSlice(1);
					RotateTowerRight();
				}
			}
		}
	}

	/// <summary>
	/// Swipes come back 0.5 s after a piece is released.
	/// </summary>
	IEnumerator DelaySwipe() {
		yield return new WaitForSeconds(0.5f);
		swipe = true;
	}

	/// <summary>
	/// Sets canturn from outside. When false, it asks to stop ResetBtns by name.
	/// </summary>
	public void SetTurn(bool _turn) {
		canturn = _turn;
		if (!canturn) {
			StopCoroutine("ResetBtns");
		}

	}
	
	/// <summary>
	/// Returns the live list, which is cleared and refilled on each UpdateBlocksList.
	/// </summary>
	public List<Renderer> GetBlockList() {
		return blockson;
	}

	/// <summary>
	/// Returns the live bomb list, which is emptied and refilled on each UpdateBlocksList.
	/// </summary>
	public List<Slot> GetBlockBombList() {
		return blocksbomb;
	}
	
	/// <summary>
	/// Returns the empty-slot list built by UpdateBlocksList.
	/// </summary>
	public List<GameObject> GetEmptyList() {
		return blocksoff;
	}
}
