/*
 * Fills the player's choice slots with puzzle pieces and manages them until one is picked. Start
 * reads the number of choices and three per-slot odds from the current level's table row.
 * SortPiece then starts a chain: IASortPieces picks a shape for slot spawnplace, and PlacePiece or
 * RandomPiece takes it from the object pool, parents it to that slot, advances spawnplace and
 * calls IASortPieces again until the slots are filled. The shape checkers scan the tower's empty
 * slots and write the chosen shape index into piecetospawn, which PlacePiece reads, so a checker
 * must run right before its PlacePiece call. sortpieces and spawnedpieces hold each offered
 * GameObject and its Piece at the same index, and selecting, rotating, flipping and recycling work
 * through them, or through actualpiece once a piece is picked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PieceManager : MonoBehaviour {

    [Header("Pieces")]
    public Transform[] spawnpieces; // position to spam the pieces.
    /// <summary>
    /// Shape index 0 to 8, set by the shape checkers and the scripted cases and read by PlacePiece;
    /// GetPiecePooled turns it into a pool key, for example 5 into QuadFourPiece.
    /// </summary>
    int piecetospawn; // store the value of the piece that i will create
    /// <summary>
    /// Next slot to fill, counting up from 0. Each spawn adds 1, and spawning stops when it reaches
    /// numpieces. IASortPieces only handles the values 0, 1 and 2.
    /// </summary>
    int spawnplace; // store the index of the each spawn position
    /// <summary>
    /// Entry i here and entry i of spawnedpieces are always the same piece. Every recycle loop
    /// takes the pool key from spawnedpieces[i] and the object from sortpieces[i].
    /// </summary>
    public List <GameObject> sortpieces = new List<GameObject> (); // a list of the piece selected
    List<Piece> spawnedpieces = new List<Piece>();
    /// <summary>
    /// Start overwrites this value: 1 during early tutorial play and on world1 level 9, 3 on world2
    /// level 1, and otherwise the player's stat. PlacePiece and RandomPiece spawn nothing once
    /// spawnplace reaches it.
    /// </summary>
    int numpieces = 3; // number of pieces till the game get crazy
    [Header("Selected Pieces")]
    GameObject selectedpiece;
    /// <summary>
    /// One Renderer per block of the selected piece, filled in SetActualpiece and retinted by
    /// ChangeMaterial. It stays null until a piece is selected, which is what ChangeMaterial tests.
    /// </summary>
    Renderer[] selectedpiecerend;
    /// <summary>
    /// ChangeMaterial uses index 0 for the normal look and index 1 for the transparent look, so
    /// this array needs at least two entries.
    /// </summary>
    public Material[] piecematerial;
    /// <summary>
    /// Piece component of the picked piece. Rotation and flip fall back to it once the offer lists
    /// are empty, and the power-up rerolls recycle it.
    /// </summary>
    Piece actualpiece;
    /// <summary>
    /// Set only in SetActualpiece; ReturnBubble, GotchaBubble and Destroypiece act on it.
    /// </summary>
    Animator actualpiceanimator;

    [Header("References")]
    private GameManager gamemanager;
    /// <summary>
    /// SetActualpiece sets this to true once a piece is picked; nothing here sets it back to false.
    /// </summary>
    public bool onepiece;

    public GameObject[] spawnfx;
    private Feedbackfx feedbackfx;

    private Dialogues dialogue;

    /// <summary>
    /// Effect object that SharkPiece shows for one second while it swaps in the single-block piece.
    /// </summary>
    public GameObject sharkfx;

    /// <summary>
    /// Every offered piece comes from here. Pieces go back with RecicleObject, keyed by their own
    /// mypieceEnum, instead of being destroyed.
    /// </summary>
    public ObjectPoolManager poolManager;

    /// <summary>
    /// Odds out of 100 that slot 0, 1 or 2 gets a shape fitted to the tower instead of a random
    /// one. IASortPieces compares a roll of 0 to 99 against them, so a value of 70 lets rolls 0
    /// through 70, 71 of the 100, take the fitted path. Worlds with no table case leave them at 0,
    /// and a roll of 0 still passes.
    /// </summary>
    int percentagepiece1, percentagepiece2, percentagepiece3;

    public int _sortnum;
    /// <summary>
    /// Current world, parsed in Start from the saved world name and tested throughout the tutorial
    /// and scripted-level checks.
    /// </summary>
    WorldLevels world;

    /// <summary>
    /// Sets numpieces and the three odds for the current level. The first matching rule wins. If
    /// the tutorial is unfinished and world1's max level is at most 3, there is one choice even in
    /// other worlds. Otherwise world1 level 9 gives one choice, world2 level 1 gives three, and any
    /// other level uses the player's stat.
    /// </summary>
    void Start () {

        gamemanager = FindObjectOfType<GameManager> ();
        feedbackfx = FindObjectOfType<Feedbackfx> ();

        // Enum.Parse throws if the saved name is not a WorldLevels member, and Start would then
        // stop before the odds are read.
        world = (WorldLevels)System.Enum.Parse (typeof (WorldLevels), SaveLoadLordaria.GetActualWorldLevelW ());
        if (!SaveLoadLordaria.GetTutorial () && SaveLoadLordaria.GetMaxLevel (WorldLevels.world1) <= 3) {
            numpieces = 1;
        } else if (world == WorldLevels.world1 && SaveLoadLordaria.GetActualWorldLevel () == 9) {
            numpieces = 1;
        } else if (world == WorldLevels.world2 && SaveLoadLordaria.GetActualWorldLevel () == 1) {
            numpieces = 3;
        } else {
            numpieces = gamemanager.GetPlayerStats ().GetChoicepieces ();
        }

        dialogue = FindObjectOfType<Dialogues> ();


        // Each world reads a row named from the level number, and the adjacency worlds put the
        // world letter before the number. int.Parse throws if a cell is not a whole number.
        // world4, world5, worldAdjacency4 and worldAdjacency5 read nothing and leave the odds at
        // 0, while unknown worlds use the world1 table.
        switch (world) {
            case WorldLevels.world1:
                // For level 4 the row key is nivel_4_define.
                percentagepiece1 = int.Parse (Google2u.LordariaLevels_mundo1.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca1.ToString ());
                percentagepiece2 = int.Parse (Google2u.LordariaLevels_mundo1.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca2.ToString ());
                percentagepiece3 = int.Parse (Google2u.LordariaLevels_mundo1.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca3.ToString ());
                break;

            case WorldLevels.world2:
                percentagepiece1 = int.Parse (Google2u.LordariaLevels_mundo2.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca1.ToString ());
                percentagepiece2 = int.Parse (Google2u.LordariaLevels_mundo2.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca2.ToString ());
                percentagepiece3 = int.Parse (Google2u.LordariaLevels_mundo2.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca3.ToString ());
                break;

            case WorldLevels.world3:
                percentagepiece1 = int.Parse (Google2u.LordariaLevels_mundo3.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca1.ToString ());
                percentagepiece2 = int.Parse (Google2u.LordariaLevels_mundo3.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca2.ToString ());
                percentagepiece3 = int.Parse (Google2u.LordariaLevels_mundo3.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca3.ToString ());
                break;

            case WorldLevels.world4:
                break;

            case WorldLevels.world5:
                break;

            case WorldLevels.worldAdjacency1:
                // For world letter B and level 2 the key would be nivel_B2_define.
                percentagepiece1 = int.Parse (Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLetter ()) + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca1.ToString ());
                percentagepiece2 = int.Parse (Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLetter ()) + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca2.ToString ());
                percentagepiece3 = int.Parse (Google2u.LordariaLevels_mundo1_adjacencys.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLetter ()) + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca3.ToString ());
                break;
            case WorldLevels.worldAdjacency2:
                percentagepiece1 = int.Parse (Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLetter ()) + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca1.ToString ());
                percentagepiece2 = int.Parse (Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLetter ()) + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca2.ToString ());
                percentagepiece3 = int.Parse (Google2u.LordariaLevels_mundo2_adjacencys.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLetter ()) + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca3.ToString ());
                break;

            case WorldLevels.worldAdjacency3:
                percentagepiece1 = int.Parse (Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLetter ()) + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca1.ToString ());
                percentagepiece2 = int.Parse (Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLetter ()) + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca2.ToString ());
                percentagepiece3 = int.Parse (Google2u.LordariaLevels_mundo3_adjacencys.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLetter ()) + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca3.ToString ());

                break;
            case WorldLevels.worldAdjacency4:
                break;

            case WorldLevels.worldAdjacency5:
                break;

            default:
                percentagepiece1 = int.Parse (Google2u.LordariaLevels_mundo1.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca1.ToString ());
                percentagepiece2 = int.Parse (Google2u.LordariaLevels_mundo1.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca2.ToString ());
                percentagepiece3 = int.Parse (Google2u.LordariaLevels_mundo1.Instance.GetRow (("nivel_" + (SaveLoadLordaria.GetActualWorldLevel ()) + "_define"))._porcentagem_peca3.ToString ());

                break;
        }
    }

    /// <summary>
    /// Starts a new round of choices. It returns at once if the game has ended, rewinds spawnplace
    /// to the first slot and re-allows every fitted shape, so each shape can be fitted at most once
    /// per round. New pieces are appended to sortpieces and spawnedpieces, which this method does
    /// not clear.
    /// </summary>
    public void SortPiece () {
        if (gamemanager.gamecontrol == GameController.end)
            return;

        spawnplace = 0;

        starIA = true; // reset all pieces
        lineFourIA = true;
        grandLIA = true;
        quadIA = true;
        zIA = true;
        tIA = true;
        smallLIA = true;
        lineThreeIA = true;

        keepfindingIA = false;

        IASortPieces ();

    }

    /// <summary>
    /// Tutorial power-up reroll. It recycles every offered piece and the picked one, empties both
    /// lists and offers a single block, index 6, in slot 0. PlacePiece then calls IASortPieces, so
    /// any further slots up to numpieces follow the usual rules. The shape flags are not reset, so
    /// shapes already fitted this round are still skipped.
    /// </summary>
    public void SortAllPiecesPowerUpFTUE () {
        if (gamemanager.gamecontrol == GameController.end)
            return;

        // The lists share indices, so the pool key from spawnedpieces[i] goes with the object in
        // sortpieces[i].
        for (int i = 0; i < sortpieces.Count; i++) {
            poolManager.RecicleObject (spawnedpieces[i].mypieceEnum, sortpieces[i]);
        }

        // Also returns the piece already picked, so the reroll replaces it too.
        if (actualpiece != null) {
            poolManager.RecicleObject (actualpiece.mypieceEnum, actualpiece.gameObject);
        }

        sortpieces.Clear ();
        spawnedpieces.Clear ();

        spawnplace = 0;
        piecetospawn = 6;
        PlacePiece ();
    }

    /// <summary>
    /// Power-up reroll that does the same recycling as the tutorial version and then fills the
    /// slots with random shapes only. RandomPiece(true) calls itself for each next slot and never
    /// reaches the fitted-shape logic.
    /// </summary>
    public void SortAllPiecesPowerUp () {
        if (gamemanager.gamecontrol == GameController.end)
            return;

        for (int i = 0; i < sortpieces.Count; i++) {
            poolManager.RecicleObject (spawnedpieces[i].mypieceEnum, sortpieces[i]);
        }

        if (actualpiece != null) {
            poolManager.RecicleObject (actualpiece.mypieceEnum, actualpiece.gameObject);
        }

        sortpieces.Clear ();
        spawnedpieces.Clear ();

        spawnplace = 0;
        RandomPiece (true);

    }

    /// <summary>
    /// Chooses the shape for slot spawnplace and spawns it, and that spawn calls back here for the
    /// next slot. Scripted levels come first. World1 levels 1 and 9 offer a LinePiece. World1 level
    /// 3 offers a LinePiece with a hint once and then single blocks. World2 level 1 offers
    /// QuadFourPiece, ISmallPiece and SingleQuadPiece in slots 0 to 2. Otherwise, a roll at or
    /// below the slot's odds tries a cross and then the fitted shapes, and a higher roll spawns a
    /// random shape. A spawnplace outside 0 to 2 spawns nothing and ends the chain.
    /// </summary>
    private void IASortPieces () {
        // The empty slots are fetched again on every call, so each slot's checks see the tower as
        // it is now, and all the shape checkers read this list.
        _emptylist = new List<GameObject> ();
        _emptylist = gamemanager.GetTower ().GetEmptyList ();

        // Random.Range with int bounds leaves out the upper bound, so the roll runs from 0 to 99.
        int _sortnum = Random.Range (0, 100);

        if (spawnplace == 0) {

            if (SaveLoadLordaria.GetActualWorldLevel () == 1 && world == WorldLevels.world1) {
                piecetospawn = 2;
                PlacePiece ();
            }

            else if (SaveLoadLordaria.GetActualWorldLevel () == 3 && world == WorldLevels.world1) {
                // Only the first slot-0 spawn on this level gets the line and the hint.
                // errortutorial then stays true, so every later slot-0 spawn here is a single
                // block.
                if (errortutorial) {
                    piecetospawn = 6;
                    PlacePiece ();
                } else {
                    feedbackfx.CallFX ("pressblock");
                    piecetospawn = 2;
                    errortutorial = true;
                    PlacePiece ();
                }
            } else if (SaveLoadLordaria.GetActualWorldLevel () == 9 && world == WorldLevels.world1) {
                piecetospawn = 2;
                PlacePiece ();
            } else if (SaveLoadLordaria.GetActualWorldLevel () == 1 && world == WorldLevels.world2) {
                piecetospawn = 5;
                PlacePiece ();
            }

            else if (_sortnum <= percentagepiece1) {

                // The checker runs before starIA is tested, so it can write piecetospawn even when
                // a cross was already offered. In that case the else branch lets
                // IAFourBlocksPieces overwrite the value.
                if (StarPieceIARandomize () && starIA) {
                    starIA = false;
                    PlacePiece ();
                } else {
                    IAFourBlocksPieces ();
                }

            } else {

                // A roll above the slot's odds skips fitting and spawns any of the nine shapes.
                RandomPiece (false);

            }

        }

        else if (spawnplace == 1) {
            // Second scripted slot of world2 level 1; the third follows below with a single block.
            if (SaveLoadLordaria.GetActualWorldLevel () == 1 && world == WorldLevels.world2) {
                piecetospawn = 1;
                PlacePiece ();
            } else if (_sortnum <= percentagepiece2) {

                if (StarPieceIARandomize () && starIA) {
                    starIA = false;
                    PlacePiece ();
                } else {
                    IAFourBlocksPieces ();
                }
            } else {
                RandomPiece (false);
            }
        } else if (spawnplace == 2) {
            if (SaveLoadLordaria.GetActualWorldLevel () == 1 && world == WorldLevels.world2) {
                piecetospawn = 6;
                PlacePiece ();
            } else  if (_sortnum <= percentagepiece3) {

                if (StarPieceIARandomize () && starIA) {
                    starIA = false;
                    PlacePiece ();
                } else {
                    IAFourBlocksPieces ();
                }
            } else {
                RandomPiece (false);
            }
        }

    }

    /// <summary>
    /// Buddy power-up, run as a coroutine after the last spawn position is filled. It sets the game
    /// to wait, deletes the Lordaria_sharkpiece key from PlayerPrefs and plays the power-up effect.
    /// After another half second it swaps the piece in slot 0 for a single block, index 6, and
    /// recycles the old one. The new piece goes in at index 0 of both lists so they stay aligned.
    /// The choice state is restored before the effect is hidden one second later.
    /// </summary>
    IEnumerator SharkPiece () {
        gamemanager.gamecontrol = GameController.wait;
        yield return new WaitForSeconds (0.5f);
        PlayerPrefs.DeleteKey ("Lordaria_sharkpiece");
        gamemanager.GetPowerUps ().PowerupFX ();
        yield return new WaitForSeconds (0.5f);
        sharkfx.SetActive (true);
        piecetospawn = 6;
        // Slot 0 must hold a piece here; both callers start this coroutine only after the last
        // spawn position has been filled.
        GameObject _lastpiece = sortpieces[0];
        sortpieces.RemoveAt (0);
        poolManager.RecicleObject(_lastpiece.GetComponent<Piece>().mypieceEnum, _lastpiece);
        // This Instantiate overload places the piece at slot 0's position and rotation before it
        // is parented. The spawns in PlacePiece and RandomPiece do not pass a position.
        Transform _piece = poolManager.Instantiate (GetPiecePooled( piecetospawn), spawnpieces[0].position, spawnpieces[0].rotation, typeof (Transform)) as Transform;
        _piece.transform.SetParent (spawnpieces[0].transform);
        sortpieces.Insert (0, _piece.gameObject);
        Piece _pieces = spawnedpieces[0];
        // The old Piece leaves spawnedpieces at the same index, so the two lists stay in step.
        spawnedpieces.RemoveAt (0);
        Piece _mypiece = _piece.GetComponent<Piece> ();
        spawnedpieces.Insert (0, _mypiece);
        _mypiece.ResetState ();
        gamemanager.gamecontrol = GameController.choicepiece;
        yield return new WaitForSeconds (1f);
        sharkfx.SetActive (false);
    }

    /// <summary>
    /// One flag per fitted shape. SortPiece sets them all back to true, and a flag is cleared when
    /// its shape is placed, so each fitted shape is offered at most once per round.
    /// </summary>
    bool starIA = true;
    bool lineFourIA = true;
    bool grandLIA = true;
    bool quadIA = true;
    bool zIA = true;
    bool tIA = true;
    bool smallLIA = true;
    bool lineThreeIA = true;

    /// <summary>
    /// Empty tower slots for the current IASortPieces call. Each checker below scans them in order
    /// and stops at the first match.
    /// </summary>
    List<GameObject> _emptylist;

    /// <summary>
    /// Looks for a listed slot whose four neighbours are all empty, which is room for a cross, and
    /// sets piecetospawn to 0. Any exception while reaching a neighbour is swallowed by the empty
    /// catch, and that slot just does not match. If no slot fits it returns false and leaves
    /// piecetospawn untouched.
    /// </summary>
    private bool StarPieceIARandomize () {

        for (int i = 0; i < _emptylist.Count; i++) {

            try {
                Slot slot = _emptylist[i].GetComponent<Slot> ();
                if (!slot.GetDownBlockSlot ().CheckBlock () &&
                    !slot.GetUpBlockSlot ().CheckBlock () &&
                    !slot.GetLeftBlockSlot ().CheckBlock () &&
                    !slot.GetRightBlockSlot ().CheckBlock ()) {

                    piecetospawn = 0;
                    return true;
                }
            } catch {

            }

        }

        return false;

    }

    /// <summary>
    /// First looks for a horizontal run: a slot in column 0 with the next three slots to the right
    /// empty, which gives index 2 (LinePiece). Failing that, it looks for the slot plus three empty
    /// slots above it, which gives index 1 (ISmallPiece). Each check has its own try, so a failed
    /// walk to the right still lets the vertical check run for the same slot.
    /// </summary>
    private bool LineFourIARandomize () {
        for (int i = 0; i < _emptylist.Count; i++) {

            try {
                Slot slot = _emptylist[i].GetComponent<Slot> ();

                Slot right1 = slot.GetRightBlockSlot ();
                Slot right2 = right1.GetRightBlockSlot ();
                Slot right3 = right2.GetRightBlockSlot ();

                // column 0 means horizontal runs are only found starting at the first column.
                if (slot.column == 0 &&
                    !slot.GetRightBlockSlot ().CheckBlock () &&
                    !right1.GetRightBlockSlot ().CheckBlock () &&
                    !right2.GetRightBlockSlot ().CheckBlock ()) {

                    piecetospawn = 2;
                    return true;

                }
            } catch {

            }

            try {
                Slot slot = _emptylist[i].GetComponent<Slot> ();

                Slot up1 = slot.GetUpBlockSlot ();
                Slot up2 = up1.GetUpBlockSlot ();
                Slot up3 = up2.GetUpBlockSlot ();

                if (!slot.GetUpBlockSlot ().CheckBlock () &&
                    !up1.GetUpBlockSlot ().CheckBlock () &&
                    !up2.GetUpBlockSlot ().CheckBlock ()) {

                    piecetospawn = 1;
                    return true;
                }
            } catch {

            }

        }

        return false;

    }

    /// <summary>
    /// Looks for a slot whose left and right neighbours are empty and at least one of the four
    /// diagonal slots is empty, or the same pattern turned upright with the up and down neighbours.
    /// A match gives index 3 (LPiece). The diagonals are joined with OR, so one free corner next to
    /// a row of three is enough for the four cells of an L.
    /// </summary>
    private bool GrandLIARandomize () {
        for (int i = 0; i < _emptylist.Count; i++) {
            try {
                Slot slot = _emptylist[i].GetComponent<Slot> ();

                if (!slot.GetLeftBlockSlot ().CheckBlock () &&
                    !slot.GetRightBlockSlot ().CheckBlock ()) {
                    Slot leftUP = slot.GetLeftBlockSlot ().GetUpBlockSlot ();
                    Slot rightUP = slot.GetRightBlockSlot ().GetUpBlockSlot ();
                    Slot leftDown = slot.GetLeftBlockSlot ().GetDownBlockSlot ();
                    Slot rightDown = slot.GetRightBlockSlot ().GetDownBlockSlot ();

                    if (!leftUP.CheckBlock () ||
                        !rightUP.CheckBlock () ||
                        !leftDown.CheckBlock () ||
                        !rightDown.CheckBlock ()) {
                        piecetospawn = 3;
                        return true;
                    }
                }
            } catch {

            }

            try {
                Slot slot = _emptylist[i].GetComponent<Slot> ();

                if (!slot.GetUpBlockSlot ().CheckBlock () &&
                    !slot.GetDownBlockSlot ().CheckBlock ()) {

                    Slot leftUP = slot.GetUpBlockSlot ().GetLeftBlockSlot ();
                    Slot leftDown = slot.GetDownBlockSlot ().GetLeftBlockSlot ();
                    Slot rightUP = slot.GetUpBlockSlot ().GetRightBlockSlot ();
                    Slot rightDown = slot.GetDownBlockSlot ().GetRightBlockSlot ();

                    if (!leftUP.CheckBlock () ||
                        !leftDown.CheckBlock () ||
                        !rightUP.CheckBlock () ||
                        !rightDown.CheckBlock ()) {
                        piecetospawn = 3;
                        return true;
                    }
                }
            } catch {

            }
        }

        return false;
    }

    /// <summary>
    /// Looks for an empty side neighbour, left first and then right, with an empty slot above or
    /// below it. That elbow of three cells gives index 4 (LSmallPiece). GetComponent sits outside
    /// the try blocks, so only the neighbour walks are guarded.
    /// </summary>
    private bool SmallLIARandomize () {

        for (int i = 0; i < _emptylist.Count; i++) {

            Slot slot = _emptylist[i].GetComponent<Slot> ();

            try {
                if (!slot.GetLeftBlockSlot ().CheckBlock ()) {
                    Slot left = slot.GetLeftBlockSlot ();

                    if (!left.GetUpBlockSlot ().CheckBlock ()) {
                        piecetospawn = 4;
                        return true;
                    }

                    if (!left.GetDownBlockSlot ().CheckBlock ()) {
                        piecetospawn = 4;
                        return true;
                    }

                }
            } catch {

            }

            try {
                if (!slot.GetRightBlockSlot ().CheckBlock ()) {
                    Slot right = slot.GetRightBlockSlot ();

                    if (!right.GetUpBlockSlot ().CheckBlock ()) {
                        piecetospawn = 4;
                        return true;
                    }

                    if (!right.GetDownBlockSlot ().CheckBlock ()) {
                        piecetospawn = 4;
                        return true;
                    }


                }
            } catch {

            }

        }

        return false;

    }

    /// <summary>
    /// Looks for a 2x2 square: an empty side neighbour, the slot above that neighbour (or below
    /// it), and the slot next to that, directly above or below the start, all empty. A match gives
    /// index 5 (QuadFourPiece). Below is tried only when the slot above the neighbour is taken, not
    /// when the upper square fails on its last cell.
    /// </summary>
    private bool QuadIARandomize () {
        for (int i = 0; i < _emptylist.Count; i++) {

            Slot slot = _emptylist[i].GetComponent<Slot> ();

            try {
                if (!slot.GetLeftBlockSlot ().CheckBlock ()) {
                    Slot left = slot.GetLeftBlockSlot ();

                    if (!left.GetUpBlockSlot ().CheckBlock ()) {
                        Slot rightUp = left.GetUpBlockSlot ();
                        if (!rightUp.GetRightBlockSlot ().CheckBlock ()) {
                            piecetospawn = 5;
                            return true;
                        }
                    } else if (!left.GetDownBlockSlot ().CheckBlock ()) {
                        Slot rightDown = left.GetDownBlockSlot ();
                        if (!rightDown.GetRightBlockSlot ().CheckBlock ()) {
                            piecetospawn = 5;
                            return true;
                        }
                    }

                }
            } catch {

            }

            try {
                if (!slot.GetRightBlockSlot ().CheckBlock ()) {
                    Slot right = slot.GetRightBlockSlot ();

                    if (!right.GetUpBlockSlot ().CheckBlock ()) {
                        Slot leftUp = right.GetUpBlockSlot ();
                        if (!leftUp.GetLeftBlockSlot ().CheckBlock ()) {
                            piecetospawn = 5;
                            return true;
                        }
                    } else if (!right.GetDownBlockSlot ().CheckBlock ()) {
                        Slot leftDown = right.GetDownBlockSlot ();
                        if (!leftDown.GetLeftBlockSlot ().CheckBlock ()) {
                            piecetospawn = 5;
                            return true;
                        }
                    }
                }
            } catch {

            }

        }
        return false;

    }

    /// <summary>
    /// Looks for an S or Z of four cells. In the upright forms the left neighbour and one slot
    /// beside it are paired with the opposite slot on the start. In the flat forms the slot above
    /// the start is paired with its left or right neighbour and the opposite neighbour of the
    /// start. A match gives index 8 (ZPiece), which PlacePiece treats specially in the flip
    /// tutorial.
    /// </summary>
    private bool ZIARandomize () {
        for (int i = 0; i < _emptylist.Count; i++) {

            Slot slot = _emptylist[i].GetComponent<Slot> ();

            try {
                if (!slot.GetLeftBlockSlot ().CheckBlock ()) {
                    Slot left = slot.GetLeftBlockSlot ();
                    if (!left.GetUpBlockSlot ().CheckBlock ()) {
                        if (!slot.GetDownBlockSlot ().CheckBlock ()) {
                            piecetospawn = 8;
                            return true;
                        }
                    } else if (!left.GetDownBlockSlot ().CheckBlock ()) {
                        if (!slot.GetUpBlockSlot ().CheckBlock ()) {
                            piecetospawn = 8;
                            return true;
                        }
                    }
                }
            } catch {

            }

            try {
                if (!slot.GetUpBlockSlot ().CheckBlock ()) {
                    Slot up = slot.GetUpBlockSlot ();

                    if (!up.GetRightBlockSlot ().CheckBlock ()) {
                        if (!slot.GetLeftBlockSlot ().CheckBlock ()) {
                            piecetospawn = 8;
                            return true;
                        }
                    } else if (!up.GetLeftBlockSlot ().CheckBlock ()) {
                        if (!slot.GetRightBlockSlot ().CheckBlock ()) {
                            piecetospawn = 8;
                            return true;
                        }

                    }
                }
            } catch {

            }

        }

        return false;

    }
    /// <summary>
    /// Gives index 7 (TPiece) for a slot with three empty neighbours in a T: left, right and up;
    /// left, right and down; down, up and left; or down, up and right. Each form has its own try,
    /// so one failed neighbour walk does not rule out the others.
    /// </summary>
    private bool TIARandomize () {

        bool foundpiece = false;

        for (int i = 0; i < _emptylist.Count; i++) {

            Slot slot = _emptylist[i].GetComponent<Slot> ();

            try {
                if (!slot.GetLeftBlockSlot ().CheckBlock () &&
                    !slot.GetRightBlockSlot ().CheckBlock () &&
                    !slot.GetUpBlockSlot ().CheckBlock ()) {

                    piecetospawn = 7;
                    foundpiece = true;
                    return true;

                }
            } catch {

            }

            try {
                if (!slot.GetLeftBlockSlot ().CheckBlock () &&
                    !slot.GetRightBlockSlot ().CheckBlock () &&
                    !slot.GetDownBlockSlot ().CheckBlock ()) {

                    piecetospawn = 7;
                    foundpiece = true;
                    return true;
                }
            } catch {

            }

            try {
                if (!slot.GetDownBlockSlot ().CheckBlock () &&
                    !slot.GetUpBlockSlot ().CheckBlock () &&
                    !slot.GetLeftBlockSlot ().CheckBlock ()) {

                    piecetospawn = 7;
                    foundpiece = true;
                    return true;
                }
            } catch {

            }

            try {
                if (!slot.GetDownBlockSlot ().CheckBlock () &&
                    !slot.GetUpBlockSlot ().CheckBlock () &&
                    !slot.GetRightBlockSlot ().CheckBlock ()) {

                    piecetospawn = 7;
                    foundpiece = true;
                    return true;
                }
            } catch {

            }

        }
        return false;

    }

    /// <summary>
    /// Gives index 1 (ISmallPiece) when the slot has empty neighbours both above and below, or both
    /// left and right, which is a run of three centred on it.
    /// </summary>
    private bool LineThreeIARandomize () {

        for (int i = 0; i < _emptylist.Count; i++) {

            Slot slot = _emptylist[i].GetComponent<Slot> ();

            try {
                if (!slot.GetDownBlockSlot ().CheckBlock () &&
                    !slot.GetUpBlockSlot ().CheckBlock ()) {

                    piecetospawn = 1;
                    return true;
                }
            } catch {

            }

            try {
                if (!slot.GetLeftBlockSlot ().CheckBlock () &&
                    !slot.GetRightBlockSlot ().CheckBlock ()) {

                    piecetospawn = 1;
                    return true;
                }
            } catch {

            }

        }

        return false;

    }

    bool keepfindingIA;
    /// <summary>
    /// Tries the four-block shapes in one of two fixed orders picked by a coin flip: line, L and
    /// square first, or Z and T first. It falls through to the three-block shapes when none fits or
    /// every fitting shape was already offered this round. A skipped checker may have overwritten
    /// piecetospawn, but the branch that calls PlacePiece is always the one whose checker ran last,
    /// so the spawned shape is the one that matched.
    /// </summary>
    private void IAFourBlocksPieces () {
        // Random.Range(0, 2) returns 0 or 1.
        int whichblockfirst = Random.Range (0, 2);

        if (whichblockfirst == 0) {

            if (LineFourIARandomize () && lineFourIA) {
                lineFourIA = false;
                PlacePiece ();
            } else if (GrandLIARandomize () && grandLIA) {
                grandLIA = false;
                PlacePiece ();
            } else if (QuadIARandomize () && quadIA) {
                quadIA = false;
                PlacePiece ();
            } else if (ZIARandomize () && zIA) {
                zIA = false;
                PlacePiece ();
            } else if (TIARandomize () && tIA) {
                tIA = false;
                PlacePiece ();
            } else {
                IAThreeBlocksPieces ();
            }

        } else {

            if (ZIARandomize () && zIA) {
                zIA = false;
                PlacePiece ();
            } else if (TIARandomize () && tIA) {
                tIA = false;
                PlacePiece ();
            } else if (LineFourIARandomize () && lineFourIA) {
                lineFourIA = false;
                PlacePiece ();
            } else if (GrandLIARandomize () && grandLIA) {
                grandLIA = false;
                PlacePiece ();
            } else if (QuadIARandomize () && quadIA) {
                quadIA = false;
                PlacePiece ();
            } else {
                IAThreeBlocksPieces ();
            }

        }

    }

    /// <summary>
    /// Last fitted attempt: a small L, then a run of three. If neither fits, slot 0 may get a
    /// single block. Otherwise a one-time tutorial trigger may fire, and failing that a random
    /// shape is spawned.
    /// </summary>
    private void IAThreeBlocksPieces () {

        if (SmallLIARandomize () && smallLIA) {
            smallLIA = false;
            PlacePiece ();
        } else if (LineThreeIARandomize () && lineThreeIA) {
            lineThreeIA = false;
            PlacePiece ();
        } else {

            // num runs from 0 to 99, so values 51 to 99, 49 of the 100, give a single block, and
            // only in slot 0.
            int num = Random.Range (0, 100);

            if (num > 50 && spawnplace == 0) {
                piecetospawn = 6;
                PlacePiece ();
            } else if (!SaveLoadLordaria.GetTutorialTriggered (40) && SaveLoadLordaria.GetMaxLevel (WorldLevels.world1) > 5) {
                gamemanager.gamecontrol = GameController.wait;
                gamemanager.GetUImanager ().firstExp.SetTrigger ("redfirst");

                SaveLoadLordaria.SetPowerUpSwitch (2);

            } else {
                RandomPiece (false);
            }


        }

    }

    /// <summary>
    /// Maps a shape index to its pool key. The values 0 to 8 are the nine shapes. Any other value,
    /// such as 9 or -1, falls back to SingleQuadPiece, the same key as 6.
    /// </summary>
    public PrefabsEnum  GetPiecePooled(int _prefabEnum)
    {
        switch (_prefabEnum)
        { 
            case 0:
                return PrefabsEnum.CrossPiece;

            case 1:
                return PrefabsEnum.ISmallPiece;

            case 2:
                return PrefabsEnum.LinePiece;

            case 3:
                return PrefabsEnum.LPiece;

            case 4:
                return PrefabsEnum.LSmallPiece;

            case 5:
                return PrefabsEnum.QuadFourPiece;

            case 6:
                return PrefabsEnum.SingleQuadPiece;

            case 7:
                return PrefabsEnum.TPiece;

            case 8:
                return PrefabsEnum.ZPiece;

            default:
                return PrefabsEnum.SingleQuadPiece;

        }
    }
    /// <summary>
    /// Spawns a random shape into slot spawnplace and then carries on. In power-up mode it marks
    /// the piece inPowerup and calls itself for the next slot. Otherwise it hands back to
    /// IASortPieces, so fitted and random pieces can mix within one round. Random.Range(0, 9) gives
    /// 0 to 8, so all nine shapes are equally likely.
    /// </summary>
    private void RandomPiece (bool _isPowerUp) {
        // This guard ends the chain when the level allows fewer choices than there are spawn
        // positions.
        if (spawnplace >= numpieces)
            return;

        Transform _piece = poolManager.Instantiate(GetPiecePooled(Random.Range(0, 9)), typeof (Transform)) as Transform;
        _piece.transform.SetParent (spawnpieces[spawnplace].transform);
        sortpieces.Add (_piece.gameObject);
        Piece _mypiece = _piece.GetComponent<Piece> ();
        _mypiece.ResetState ();
        spawnedpieces.Add (_mypiece);
        _piece.transform.localScale = new Vector3(1,1,1);
        _mypiece.ResetState ();

        spawnplace++;
        // The chain goes on only while spawn positions remain. With three positions, the third
        // spawn makes spawnplace 3 and goes to the buddy check instead. With numpieces below the
        // number of positions, the chain ends at the guard above and the buddy check is never
        // reached.
        if (spawnplace < spawnpieces.Length) {

            // Only pieces spawned while positions remain get inPowerup. The piece in the last
            // position keeps the state set by ResetState.
            if (_isPowerUp) {
                _mypiece.pieceState = PieceState.inPowerup;
                RandomPiece (true);
            } else {
                IASortPieces ();
            }

        } else {

            // The swap needs a buddy whose powerupID is 4, the saved shark flag and at least one
            // buddy power-up use left.
            if (PlayerStatsLordaria.instance.GetBuddie () != null && PlayerStatsLordaria.instance.GetBuddie ().powerupID == 4 && SaveLoadLordaria.GetSharkPiece () && gamemanager.GetPowerUps ().buddiePowerupsCount > 0) {
                StartCoroutine (SharkPiece ());
            }

        }

    }

    /// <summary>
    /// Ends power-up mode by setting every offered piece and the picked one back to normal, which
    /// lets the rotate and flip methods act on them again. Offered pieces also get ResetState.
    /// </summary>
    public void ResetPiecePowerUp () {
        for (int i = 0; i < spawnedpieces.Count; i++) {
            spawnedpieces[i].pieceState = PieceState.normal;
            spawnedpieces[i].ResetState ();
        }

        if (actualpiece != null) {
            actualpiece.pieceState = PieceState.normal;
        }
    }

    /// <summary>
    /// Spawns the shape in piecetospawn, so callers must set it first. During tutorial index 2,
    /// before the tutorial is done, every piece goes under slot 0; otherwise it goes under slot
    /// spawnplace. It then applies tutorial presentation and, like RandomPiece, calls IASortPieces
    /// for the next slot while positions remain, or checks the buddy swap after the last one.
    /// </summary>
    private void PlacePiece () {
        if (spawnplace >= numpieces)
            return;

        Transform _piece;

        if (!SaveLoadLordaria.GetTutorial() && (SaveLoadLordaria.GetTutorialIndex() == 2)) {
            _piece = poolManager.Instantiate (GetPiecePooled(piecetospawn), typeof (Transform)) as Transform;
            _piece.transform.SetParent (spawnpieces[0].transform);
        } else {
            _piece = poolManager.Instantiate (GetPiecePooled(piecetospawn), typeof (Transform)) as Transform;
            _piece.transform.SetParent (spawnpieces[spawnplace].transform);
        }

        // Both lists are appended together, which keeps entry i pointing at the same piece.
        sortpieces.Add (_piece.gameObject);
        Piece _mypiece = _piece.GetComponent<Piece> ();
        _mypiece.ResetState();
        spawnedpieces.Add (_mypiece);
        _piece.transform.localScale = new Vector3(1,1,1);

        spawnplace++;

        

        // This tutorial presentation runs only while SaveLoadLordaria.GetTutorial() returns false.
        if (!SaveLoadLordaria.GetTutorial ()) {

			// Tutorial index 1 and world1 level 1 show the piece pre-rotated with the press hint.
			if (SaveLoadLordaria.GetTutorialIndex () == 1 ||
                (SaveLoadLordaria.GetActualWorldLevel() == 1 && world == WorldLevels.world1)) {
                _mypiece.RotateTutorial (false, true);
                feedbackfx.CallFX ("pressblock");
			} else if (SaveLoadLordaria.GetTutorialIndex () == 2 || (SaveLoadLordaria.GetActualWorldLevel () == 2 &&
                    world == WorldLevels.world1)) {
                    // In the flip step only a Z piece, index 8, is shown flipped and rotated with
                    // the flip hint. Other pieces get the rotate hint, and only on world1 level 2.
                    if (piecetospawn == 8) {
                        _mypiece.FlipTutorial (); 
                        _mypiece.RotateTutorial (false, true);
                        feedbackfx.CallFX ("hoverflip");
                        dialogue.CommandsTips (Tutorials.flipPiece);
                    } else {
                        if (SaveLoadLordaria.GetActualWorldLevel () == 2 && world == WorldLevels.world1) {
                            feedbackfx.CallFX("hoverrotate");
                            dialogue.CommandsTips(Tutorials.rotatePiece);
                        }
                    }
                      

			} else if (SaveLoadLordaria.GetTutorialIndex () == 3) {
				
			}

			if (SaveLoadLordaria.GetActualWorldLevel () == 3 && world == WorldLevels.world1) {
                _mypiece.RotateTutorial (false, true);
			}

        }

        // This pre-rotation applies whether or not the tutorial is done.
        if (SaveLoadLordaria.GetActualWorldLevel () == 9 && world == WorldLevels.world1) {
            _mypiece.RotateTutorial (false, true);
        }

        if (SaveLoadLordaria.GetActualWorldLevel () == 4 && !SaveLoadLordaria.GetTutorialTriggered (3)) {
        } else if (SaveLoadLordaria.GetActualWorldLevel () == 5 && !SaveLoadLordaria.GetTutorialTriggered (10)) {
        }

        if (spawnplace < spawnpieces.Length) {
            IASortPieces ();
        } else {

            if (PlayerStatsLordaria.instance.GetBuddie () != null && PlayerStatsLordaria.instance.GetBuddie ().powerupID == 4 && SaveLoadLordaria.GetSharkPiece () && gamemanager.GetPowerUps ().buddiePowerupsCount > 0) {
                StartCoroutine (SharkPiece ());
            }

        }
    }

    /// <summary>
    /// Plays the back trigger on the picked piece. actualpiceanimator is set only in
    /// SetActualpiece, so that must have run first.
    /// </summary>
    public void ReturnBubble () {
        actualpiceanimator.SetTrigger ("back");
    }

    /// <summary>
    /// Plays the pick animation and the selection sound.
    /// </summary>
    public void GotchaBubble () {
        actualpiceanimator.SetTrigger ("gotcha");
        AudioSFX.instance.SelectPiece ();
    }

    /// <summary>
    /// Makes the given object the picked piece. It stores the object with its Piece and Animator,
    /// plays the pick feedback, clears effects, recycles every other offered piece and empties both
    /// lists. The picked piece stays active and only leaves the lists, so later rotations and flips
    /// go to actualpiece. It also caches one Renderer per block for ChangeMaterial, sized from the
    /// Piece's pieces count.
    /// </summary>
    public void SetActualpiece (GameObject _actualpiece) {
        onepiece = true;
        selectedpiece = _actualpiece;
        actualpiece = selectedpiece.GetComponent<Piece> ();
        selectedpiecerend = new Renderer[actualpiece.pieces.Count];
        actualpiceanimator = actualpiece.GetComponent<Animator> ();
        GotchaBubble ();

        feedbackfx.ClearFX ();

        for (int i = 0; i < sortpieces.Count; i++) {
            // Objects are compared by reference, so only the picked one survives; if it was not in
            // the list, every offered piece is recycled.
            if (selectedpiece != sortpieces[i]) {
                poolManager.RecicleObject (spawnedpieces[i].mypieceEnum, sortpieces[i]);
            }
        }

        sortpieces.Clear ();
        spawnedpieces.Clear ();

        for (int i = 0; i < actualpiece.pieces.Count; i++) {
            selectedpiecerend[i] = actualpiece.pieces[i].GetComponent<Renderer> ();
        }

    }

    /// <summary>
    /// Returns the offered pieces to the pool on a loss. The lists are not cleared here, and the
    /// picked piece is not returned.
    /// </summary>
    public void DestroyLoseGame () {
        for (int i = 0; i < sortpieces.Count; i++) {
            poolManager.RecicleObject (spawnedpieces[i].mypieceEnum, sortpieces[i]);
        }
    }

    /// <summary>
    /// Gives every block of the picked piece the transparent material (index 1) or the normal one
    /// (index 0). It does nothing before a piece has been selected.
    /// </summary>
    public void ChangeMaterial (bool _isTransparent) {

        if (selectedpiecerend != null) {

            if (_isTransparent) {
                for (int i = 0; i < actualpiece.pieces.Count; i++) {
                    selectedpiecerend[i].material = piecematerial[1];
                }
            } else {
                for (int i = 0; i < actualpiece.pieces.Count; i++) {
                    selectedpiecerend[i].material = piecematerial[0];
                }
            }
        }

    }

    /// <summary>
    /// Set on the first world1 level 3 spawn; after that, slot 0 on that level gets a single block.
    /// </summary>
    bool errortutorial = false;
    /// <summary>
    /// Set by the first mirror press or flip during tutorial step 2. Rotations in that step then
    /// close the tips and clear effects.
    /// </summary>
    bool _fliptutorial = false;

    /// <summary>
    /// While the tutorial is unfinished, rotation is blocked below tutorial index 1. Offered pieces
    /// in the normal state all rotate with true as the second Rotate argument. Once none are
    /// offered, the picked piece rotates with false instead. Pieces in the inPowerup state are
    /// skipped.
    /// </summary>
    public void RotateAllPiecestoLeft () {

        if (!SaveLoadLordaria.GetTutorial ()) {
            if (SaveLoadLordaria.GetTutorialIndex () < 1) {
                return;
            } else if (SaveLoadLordaria.GetTutorialIndex () == 2 && _fliptutorial ) {

                if (!SaveLoadLordaria.GetTutorial ()) {
                    gamemanager.GetDialogue ().CloseTips ();
                }
                feedbackfx.ClearFX ();
            }
        }

        if (spawnedpieces.Count > 0) {
            for (int i = 0; i < spawnedpieces.Count; i++) {
                if (spawnedpieces[i].pieceState == PieceState.normal) {
                    spawnedpieces[i].Rotate (false, true);
                }
            }
        } else {
            if (actualpiece != null) {
                if (actualpiece.pieceState == PieceState.normal) {
                    actualpiece.Rotate (false, false);
                }
            }
        }

    }

    /// <summary>
    /// Saves a rotate-button press. While the tutorial is unfinished, indexes 0 and 1 return first,
    /// so the press is saved only from index 2, while the rotation itself already works at index 1.
    /// </summary>
    public void RotateClickBtn () {
        if (!SaveLoadLordaria.GetTutorial ()) {
            if (SaveLoadLordaria.GetTutorialIndex () <= 1) {
                return;
            }
        }

        SaveLoadLordaria.SetPieceRotateBtnClick (1);
    }


    /// <summary>
    /// Same gates as RotateAllPiecestoLeft, with true instead of false as the first Rotate
    /// argument.
    /// </summary>
    public void RotateAllPiecestoRight () {

        if (!SaveLoadLordaria.GetTutorial ()) {
            if (SaveLoadLordaria.GetTutorialIndex () < 1) {
                return;
            } else if (SaveLoadLordaria.GetTutorialIndex () == 2 && _fliptutorial) {

                if (!SaveLoadLordaria.GetTutorial ()) {
                    gamemanager.GetDialogue ().CloseTips ();
                }
                feedbackfx.ClearFX ();
            }
        }

        if (spawnedpieces.Count > 0) {
            for (int i = 0; i < spawnedpieces.Count; i++) {
                if (spawnedpieces[i].pieceState == PieceState.normal) {
                    spawnedpieces[i].Rotate (true, true);
                }
            }
        } else {
            if (actualpiece != null) {
                if (actualpiece.pieceState == PieceState.normal) {
                    actualpiece.Rotate (true, false);
                }
            }
        }

    }

    /// <summary>
    /// Saves a mirror-button press. It is locked at tutorial index 0 and 1. In step 2 the first
    /// press sets _fliptutorial, closes the tips and clears effects.
    /// </summary>
    public void RotateMirrorBtn () {

        if (!SaveLoadLordaria.GetTutorial ()) {
            if (SaveLoadLordaria.GetTutorialIndex () <= 1) {
                return;
            } else if (SaveLoadLordaria.GetTutorialIndex () == 2 && !_fliptutorial) {
                _fliptutorial = true;
                if (!SaveLoadLordaria.GetTutorial ()) {
                    gamemanager.GetDialogue ().CloseTips ();
                }
                feedbackfx.ClearFX ();
            }
        }

        SaveLoadLordaria.SetPieceMirrorBtnClick (1);
    }

    /// <summary>
    /// Flips every offered piece in the normal state, or the picked piece once the offer lists are
    /// empty. It is gated like RotateMirrorBtn and shares _fliptutorial with it, so in step 2 only
    /// the first of the two closes the tips.
    /// </summary>
    public void FlipAllPieces () {

        if (!SaveLoadLordaria.GetTutorial ()) {
            if (SaveLoadLordaria.GetTutorialIndex () <= 1) {
                return;
            } else if (SaveLoadLordaria.GetTutorialIndex () == 2 && !_fliptutorial) {
                _fliptutorial = true;
                if (!SaveLoadLordaria.GetTutorial ()) {
                    gamemanager.GetDialogue ().CloseTips ();
                }
                feedbackfx.ClearFX ();
            }
        }

        if (spawnedpieces.Count > 0) {
            for (int i = 0; i < spawnedpieces.Count; i++) {
                if (spawnedpieces[i].pieceState == PieceState.normal) {
                    spawnedpieces[i].Flip ();
                }
            }
        } else {
            if (actualpiece != null) {
                if (actualpiece.pieceState == PieceState.normal) {
                    actualpiece.Flip ();
                }
            }
        }

    }

    public GameObject GetActualpiece () {
        return selectedpiece;
    }

    /// <summary>
    /// Returns the list itself, not a copy, so callers see it emptied by SetActualpiece and
    /// refilled by the next round.
    /// </summary>
    public List<Piece> GetSpawnPieces () {
        return spawnedpieces;
    }

    /// <summary>
    /// Gives the picked piece back its normal material.
    /// </summary>
    public void EngagePiece () {
        ChangeMaterial (false);
    }

    /// <summary>
    /// Hides the picked piece's object through its animator reference instead of returning it to
    /// the pool, and does nothing before a piece has been picked.
    /// </summary>
    void Destroypiece () {
        if (actualpiceanimator != null)
            actualpiceanimator.gameObject.SetActive (false);

    }
}
