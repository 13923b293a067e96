/*
 * Drives a multi-cell puzzle piece that the player drags over a tower of slots. While dragging,
 * the piece raycasts forward from each cell every frame, colours a highlight for each cell, and
 * snaps once every highlight is placeable. On release it either commits to the tower (scoring,
 * life loss, explosion effect, return to the object pool) or goes back to its selection bubble.
 * Control flows through the shared `gamemanager.gamecontrol` state, mainly draggingpiece, snaped,
 * wait and choicepiece. The child `PieceGroup` receives mouse presses and forwards them to
 * `DeselectedSon` on press and `SelectedSon` on release. `ResetState` must run before a pooled
 * piece is used again, since it sets the position that `PieceOutsideBound` returns to.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-piece controller; `pieces` and `highlights` are paired by index, and every loop over
/// `pieces` also reads `highlights[i]`, so `highlights` needs at least as many entries.
/// </summary>
public class Piece : MonoBehaviour
{
    #region GAME VARS
    [Header("Ref")]
    public GameManager gamemanager;
    /// <summary>
    /// The cells of this piece; each one is a ray origin in `DetectSlots`, and its renderer is
    /// hidden while snapped or placed.
    /// </summary>
    public List<GameObject> pieces = new List<GameObject>();
    /// <summary>
    /// One marker per cell; `DetectSlots` fills `ableToSet`, `lane` and `column`, and
    /// `Snap`/`SetPiece` use lane and column to find the matching tower slot.
    /// </summary>
    public List<Highlight> highlights = new List<Highlight>();
    TowerConstruct tower;
    private bool outoftower;
    /// <summary>
    /// Per-cell flag, rebuilt on each `DetectSlots` pass, true when that cell's ray hit a Slot
    /// closer than 2 units; `SelectedSon` places the piece if any entry is true.
    /// </summary>
    private bool[] outoftowerarray;
    public PieceController piececontroller;
    /// <summary>
    /// Starts true and becomes false once the piece is released away from the tower;
    /// `PieceOutsideBound` reads it to choose between the tutorial park position and the original
    /// position.
    /// </summary>
    private bool error = true;
    /// <summary>
    /// Lets `TutorialMiss` run its body on the first call only; `ResetState` does not restore it.
    /// </summary>
    private bool once = true;
    public PrefabsEnum mypieceEnum;

    private ObjectPoolManager poolManager;
    private ExplodePiece explodePiece;
    [Header("Piece variables")]
    public Color rightplace;
    public Color wrongplace;

    //roteação
    private float actualRotation;
    private float tweenDuration;
    /// <summary>
    /// Mirror sign, 1 or -1, negated on each flip and set back to 1 by `ResetState`.
    /// </summary>
    private float currentFlip;
    /// <summary>
    /// World position captured at the end of `ResetState`; `PieceOutsideBound` moves the piece back
    /// here.
    /// </summary>
    private Vector3 originalposition;
    /// <summary>
    /// Negated on every quarter turn, so it is true after an even number of turns; `Flip` mirrors
    /// along local x when true and local y otherwise.
    /// </summary>
    private bool rotate = true;
    public Animator anim;
    /// <summary>
    /// Count of quarter turns since reset; its parity picks the animator trigger "90" (even) or "0"
    /// (odd).
    /// </summary>
    private int orientation;


    [Header("CURVE")]
    public iTween.EaseType curve;
    #endregion

    public PieceState pieceState;

    /// <summary>
    /// Caches scene objects by type. The tower comes from the `GameManager`, so a `GameManager`
    /// must exist in the scene when this runs.
    /// </summary>
    void Awake()
    {
        gamemanager = FindObjectOfType<GameManager>();
        poolManager = FindObjectOfType<ObjectPoolManager>();
        explodePiece = FindObjectOfType<ExplodePiece>();
        tower = gamemanager.GetTower();
        currentFlip = 1;
        orientation = 0;
        piececontroller = PieceController.canselected;
    }

    /// <summary>
    /// Sends an unplaced piece back and makes it selectable again. Until the tutorial is finished,
    /// and only while `error` is still true, tutorial steps 1 and 2 park the piece at (1000, 1000,
    /// 1). Every other case uses `originalposition`, and the else branch also zeroes the local y.
    /// </summary>
    public void PieceOutsideBound()
    {
        if (!SaveLoadLordaria.GetTutorial() && error)
        {
            if (SaveLoadLordaria.GetTutorialIndex() == 1 || SaveLoadLordaria.GetTutorialIndex() == 2)
            {
                transform.position = new Vector3(1000, 1000, 1);
            }
            else
            {
                transform.position = originalposition;
            }
        }
        else
        {
            transform.position = originalposition;
            transform.localPosition = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);
        }
        // Closes any button bubble the piece was hovering so no expand animation stays open.
        transform.GetComponentInChildren<PieceGroup>().Exit();
        piececontroller = PieceController.canselected;
    }

    /// <summary>
    /// Slot detection runs only while dragging. Following continues while snapped so `FollowMouse`
    /// can notice the pointer or camera moving away and release the snap.
    /// </summary>
    private void Update()
    {
        if (gamemanager.gamecontrol == GameController.draggingpiece)
        {
            DetectSlots();
        }
        if (gamemanager.gamecontrol == GameController.draggingpiece || gamemanager.gamecontrol == GameController.snaped)
        {
            FollowMouse();
        }
    }

    /// <summary>
    /// Each call hides every highlight and clears `ableToSet` first, so a cell that is not over a
    /// slot this frame stays hidden and unplaceable. Each cell casts along +z and only accepts a
    /// collider tagged "Slot" that is less than 2 units away.
    /// </summary>
    private void DetectSlots()
    {
        outoftowerarray = new bool[pieces.Count];

        for (int i = 0; i < pieces.Count; i++)
        {
            highlights[i].gameObject.SetActive(false);
            highlights[i].ableToSet = false;
            RaycastHit hit;
            if (Physics.Raycast(pieces[i].transform.position, Vector3.forward, out hit))
            {
                if (hit.transform.tag == "Slot" && hit.distance < 2f)
                {
                    // Switches the piece manager's material to the over-tower look as soon as any
                    // cell is over a slot.
                    gamemanager.GetPieceManager().ChangeMaterial(true);
                    outoftowerarray[i] = true;
                    tower.DraggingPiece();
                    // A slot with a visible renderer accepts the cell only if its `Slot.type` is
                    // 2; otherwise the highlight shows the wrong colour and `ableToSet` stays
                    // false. A slot with a hidden renderer always accepts.
                    if (hit.transform.GetComponent<Renderer>().enabled)
                    {
                        //se slot for "target" e estiver disponivel para colocar
                        if (hit.transform.GetComponent<Slot>().type == 2)
                        {
                            highlights[i].ableToSet = true;
                            highlights[i].lane = hit.transform.GetComponent<Slot>().lane;
                            highlights[i].column = hit.transform.GetComponent<Slot>().column;
                            highlights[i].GetComponent<Renderer>().material.color = rightplace;
                        }
                        // senão mandar highlight em modo wrong spot
                        else
                        {
                            highlights[i].GetComponent<Renderer>().material.color = wrongplace;
                        }
                    }
                    else
                    {
                        highlights[i].ableToSet = true;
                        highlights[i].lane = hit.transform.GetComponent<Slot>().lane;
                        highlights[i].column = hit.transform.GetComponent<Slot>().column;
                        highlights[i].GetComponent<Renderer>().material.color = rightplace;
                    }
                    highlights[i].gameObject.SetActive(true);
                    // Puts the highlight on the slot centre, shifted 0.5009 along -z, which is
                    // opposite to the ray direction.
                    highlights[i].transform.position = new Vector3(hit.transform.position.x, hit.transform.position.y, hit.transform.position.z - 0.5009f);
                }
            }
            else
            {
                // The ray missed. The reset material is applied only when no cell has been flagged
                // yet in this pass, and only cells checked earlier can be flagged. Example: with 3
                // cells where cell 0 hit a slot, a miss on cell 1 leaves the material unchanged.
                outoftowerarray[i] = false;
                bool outOfTower = true;
                for (int k = 0; k < outoftowerarray.Length; k++)
                {
                    if (outoftowerarray [k] == true)
                    {
                        outOfTower = false;
                        break;
                    }
                }
                if (outOfTower)
                {
                    gamemanager.GetPieceManager().ChangeMaterial(false);
                }
            }
        }
        bool ableToSet = false;
        // `countable` counts placeable highlights, and any unplaceable one clears `nomistakes`.
        // Snap happens only when all are placeable and `SnapActive` has enabled snapping. Example:
        // 4 highlights, all able, gives countable 4 ≥ 4, so `Snap` is called.
        int countable = 0;
        // Snapshot of highlight positions that `Snap` checks for two cells landing on the same
        // slot.
        _transform = new Vector3[highlights.Count];
        for (int j = 0; j < highlights.Count; j++)
        {
            _transform[j] = highlights[j].transform.position;
            if (highlights[j].ableToSet == true)
            {
                ableToSet = true;
                countable++;
            }
            else
            {
                nomistakes = false;
            }
        }
        if (countable >= (highlights.Count) && cansnap == true)
        {
            Snap();
        }
    }

    /// <summary>
    /// Set true by `Snap` and false by any `DetectSlots` pass that finds an unplaceable highlight;
    /// `SelectedSon` reads it during tutorial steps 1 and 2.
    /// </summary>
    bool nomistakes;
    /// <summary>
    /// Distance in world units, on x and y, that the pointer point may drift from a snapped piece
    /// before `FollowMouse` releases the snap.
    /// </summary>
    float tresholdsnapX = 1f;
    float tresholdsnapy = 1f;
    Vector3[] _transform;

    /// <summary>
    /// The tower slot highlights shown while snapped, indexed like `pieces`; `SetPiece` and
    /// `FollowMouse` hide them again.
    /// </summary>
    GameObject[] snapplace;
    /// <summary>
    /// False from `ResetState` until `SnapActive` finishes its 0.4 s wait after `Selected`;
    /// `SetPiece` clears it again.
    /// </summary>
    bool cansnap = false;
    /// <summary>
    /// Camera position taken at snap time; a vertical camera move of more than 2 units releases the
    /// snap in `FollowMouse`.
    /// </summary>
    public Vector3 camerasnapped;

    /// <summary>
    /// Does nothing while the camera can zoom. Otherwise it first enters the snaped state and then
    /// checks every ordered pair of highlight positions, self-pairs included. n distinct positions
    /// give exactly n matches, and any shared position pushes the count past n, which cancels the
    /// snap back to dragging. Example: 4 highlights with two on one spot give 4 + 2 = 6 &gt; 4.
    /// </summary>
    void Snap()
    {
        if (!gamemanager.GetCameraLordaria().canzoom)
        {
            nomistakes = true;
            gamemanager.gamecontrol = GameController.snaped;
            var callCounter = 0;

            for (int j = 0; j < _transform.Length; j++)
            {
                for (int i = 0; i < _transform.Length; i++)
                {
                    if (_transform[j] == _transform[i])
                    {
                        callCounter++;
                    }
                    if (callCounter > highlights.Count)
                    {
                        gamemanager.gamecontrol = GameController.draggingpiece;
                        return;
                    }
                }
            }
            // For each parented cell, hides the cell and the piece highlight and shows the tower
            // slot's own highlight in their place.
            snapplace = new GameObject[pieces.Count];
            camerasnapped = Camera.main.transform.position;
            for (int i = 0; i < pieces.Count; i++)
            {
                if (pieces[i].transform.parent != null)
                {
                    pieces[i].GetComponent<Renderer>().enabled = false;
                    // The tower hierarchy is face, then lane, then column, reached by child index
                    // from the lane and column recorded in `DetectSlots`.
                    Transform tower1 = tower.transform.GetChild(tower.currentFace).GetChild(highlights[i].lane).GetChild(highlights[i].column);
                    Slot TowerSlot = tower1.GetComponent<Slot>();

                    TowerSlot.highlight.SetActive(true);
                    highlights[i].gameObject.SetActive(false);
                    snapplace[i] = TowerSlot.highlight;
                }
            }
        }
    }

    //Setando a peça
    public void ResetState()
    {
        if (tower == null)
        {
            tower = gamemanager.GetTower();
        }
        for (int i = 0; i < pieces.Count; i++)
        {
            if (pieces[i].transform.parent != null)
            {
                pieces[i].GetComponent<Renderer>().enabled = true;
            }
        }
        for (int i = 0; i < highlights.Count; i++)
        {
            highlights[i].gameObject.SetActive(false);
        }

        gamemanager.GetPieceManager().ChangeMaterial(false);
        snapplace = null;
        rotate = true;
        cansnap = false;
        currentFlip = 1;
        orientation = 0;
        actualRotation = 0;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.Euler(Vector3.zero);
        pieceState = PieceState.normal;
        piececontroller = PieceController.canselected;
        transform.localScale = new Vector3(currentFlip, 1, 1);
        originalposition = transform.position;
    }

    //ativar snap
    IEnumerator SnapActive()
    {
        yield return new WaitForSeconds(0.4f);


        cansnap = true;

    }

    /// <summary>
    /// Commits the piece to the tower. Accepted highlights engage their tower slot; each rejected
    /// one costs a life and counts as an error. The errors drive the explosion effect, scoring and
    /// `SetPieceInTower`. The piece is returned to the pool last, after all its state has been
    /// used.
    /// </summary>
    void SetPiece()
    {
        transform.GetComponentInChildren<PieceGroup>().Exit();
        outoftower = false;
        cansnap = false;
        int errorcount = 0;

        // Drops both the drag enlargement and any mirroring by forcing a positive unit scale.
        transform.localScale = new Vector3(1, 1, 1);

        int rightslot = 0;
        if (snapplace != null)
        {
            for (int i = 0; i < snapplace.Length; i++)
            {
                if (snapplace[i] != null)
                    snapplace[i].SetActive(false);
            }
        }
        for (int i = 0; i < highlights.Count; i++)
        {
            if (highlights[i].ableToSet == true)
            {
                Transform tower1 = tower.transform.GetChild(tower.currentFace).GetChild(highlights[i].lane).GetChild(highlights[i].column);
                Slot TowerSlot = tower1.GetComponent<Slot>();
                TowerSlot.EngagePiece();
                rightslot++;
            }
            else
            {
                errorcount++;
                gamemanager.GetMission().SetLoseLife();
            }
            highlights[i].gameObject.SetActive(false);
        }

        // The explosion is centred on the first cell and scaled by the number of rejected cells.
        explodePiece.ExplodePieces(errorcount, pieces[0].transform.position);

        //calculo para saber se tudo foi inserido corretamente
        if (rightslot == highlights.Count)
        {
            gamemanager.GetCombo().ComboLordaria();
            gamemanager.Score(120, false);
        }
        else
        {
            gamemanager.GetUImanager().DamageFX();
            gamemanager.GetCombo().WrongLordaria();
            // The multiplication is done in integers before the float conversion, so the result is
            // truncated. Example: 3 of 4 correct gives 375 / 4 = 93; 1 of 3 gives 41. Nothing is
            // scored when none are correct.
            float score = (125 * rightslot) / highlights.Count;
            if (rightslot > 0)
            {
                gamemanager.Score((int)score, false);
            }
        }
        // A fully missed placement also plays the wrong-piece sound and, if a buddy is equipped,
        // the buddy's miss sound for its powerup and saved level.
        if (rightslot == 0)
        {
            AudioSFX.instance.WrongPiece();
            if (PlayerStatsLordaria.instance.GetBuddie() != null)
            {
                AudioSFX.instance.BuddieMiss(PlayerStatsLordaria.instance.GetBuddie().powerupID, SaveLoadLordaria.GetBuddyLevel(PlayerStatsLordaria.instance.GetBuddie().buddieID));
            }
        }

        if (gamemanager != null)
        {
            gamemanager.GetPieceManager().EngagePiece();
        }
        for (int i = 0; i < pieces.Count; i++)
        {
            if (pieces[i].transform.parent != null)
            {
                pieces[i].GetComponent<Renderer>().enabled = false;
            }
        }

        if (tower != null)
        {
            tower.SetPieceInTower(errorcount);
        }
        poolManager.RecicleObject(mypieceEnum, this.gameObject);
    }

    /// <summary>
    /// Opens the tutorial dialogue (1, 4) once per piece instance. It only does so if trigger 4 is
    /// not yet saved, the game has not ended and lives remain; it then saves the trigger so later
    /// pieces skip it.
    /// </summary>
    void TutorialMiss()
    {
        if (!once)
        {
            return;
        }
        once = false;
        if (!SaveLoadLordaria.GetTutorialTriggered(4) && gamemanager.gamecontrol != GameController.end && gamemanager.GetUImanager().GetLifePoints() > 0)
        {
            gamemanager.GetDialogue().OpenDialogue(1, 4, false);
            SaveLoadLordaria.SetTutoriaTriggered(4);
        }
    }

    /// <summary>
    /// Closes a tutorial placement that skipped `SetPiece`: it releases the tower's drag state,
    /// checks for full lanes and adds one to the saved match total.
    /// </summary>
    void PieceEngaged()
    {
        tower.ReleasePiece();
        tower.CheckFullLane();
        SaveLoadLordaria.SetTotalMatches(1);
    }

    /// <summary>
    /// Starts a drag. It closes tips, clears the AFK flag, starts the snap delay and registers this
    /// piece as the active one. The piece moves 5 units along -z, and `lastposX` seeds `Motion`.
    /// </summary>
    public void Selected()
    {
        gamemanager.GetDialogue().CloseTips();
        gamemanager.GetDialogue().SetAFK(false);
        StartCoroutine(SnapActive());
        gamemanager.GetPieceManager().SetActualpiece(this.gameObject);
        this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z - 5);
        gamemanager.gamecontrol = GameController.draggingpiece;
        lastposX = transform.position.x;

        float xScale = 1.42f;
        float yScale = 1.42f;

        // Enlarges to 1.42 while keeping each axis's sign, so a mirrored piece stays mirrored
        // while dragged.
        if (transform.localScale.x > 0)
        {
            xScale = 1.42f;
        }
        else
        {
            xScale = -1.42f;
        }

        if (transform.localScale.y > 0)
        {
            yScale = 1.42f;
        }
        else
        {
            yScale = -1.42f;
        }

        transform.localScale = new Vector3(xScale, yScale, 1);

    }

    /// <summary>
    /// Rotates a quarter turn with a 0.25 s tween. It is blocked until the tutorial is finished
    /// while the tutorial index is 1 or less. Clockwise subtracts 90. The animator is triggered
    /// only when `selected` is true.
    /// </summary>
    public void Rotate(bool clockWise, bool selected)
    {
        if (!SaveLoadLordaria.GetTutorial() && SaveLoadLordaria.GetTutorialIndex() <= 1)
        {
            return;
        }
        AudioSFX.instance.RotatePiece();
        tweenDuration = 0.25f;
        rotate = !rotate;
        if (clockWise)
        {
            actualRotation -= 90;
        }
        else
        {
            actualRotation += 90;
        }

        // Wrap example: 0 turned clockwise gives -90, then 270. A value of exactly 360 is kept,
        // because only values above 360 are reduced.
        if (actualRotation < 0)
        {
            actualRotation += 360;
        }
        else if (actualRotation > 360)
        {
            actualRotation -= 360;
        }

        if (orientation % 2 == 0 && selected)
        {
            if (anim == null)
            {
                anim = GetComponent<Animator>();
            }
            anim.SetTrigger("90");
        }
        else if(selected)
        {
            if (anim == null)
            {
                anim = GetComponent<Animator>();
            }
            anim.SetTrigger("0");
        }
        orientation++;
        if (this.gameObject != null)
        {
            // The tween is named "Piece Rotation" and goes to the absolute angle, so a new
            // rotation started mid-tween aims at the updated `actualRotation`.
            iTween.RotateTo(this.gameObject, iTween.Hash("z", actualRotation, "time", tweenDuration, "name", "Piece Rotation", "easetype", curve));
        }

    }

    /// <summary>
    /// Same quarter turn as `Rotate`, without the tutorial gate, so tutorial steps can rotate the
    /// piece.
    /// </summary>
    public void RotateTutorial(bool clockWise, bool selected)
    {
        AudioSFX.instance.RotatePiece();
        tweenDuration = 0.25f;
        rotate = !rotate;
        if (clockWise)
        {
            actualRotation -= 90;
        }
        else
        {
            actualRotation += 90;
        }

        if (actualRotation < 0)
        {
            actualRotation += 360;
        }
        else if (actualRotation > 360)
        {
            actualRotation -= 360;
        }

        if (orientation % 2 == 0 && selected)
        {
            if (anim == null)
            {
                anim = GetComponent<Animator>();
            }
            anim.SetTrigger("90");
        }
        else if (selected)
        {
            if (anim == null)
            {
                anim = GetComponent<Animator>();
            }
            anim.SetTrigger("0");
        }
        orientation++;
        iTween.RotateTo(this.gameObject, iTween.Hash("z", actualRotation, "time", tweenDuration, "name", "Piece Rotation", "easetype", curve));
    }

    /// <summary>
    /// Mirrors the piece with a 0.1 s scale tween, blocked like `Rotate`. The axis is local x after
    /// an even number of quarter turns and local y after an odd number. The magnitude is 1.42 while
    /// dragging and 1 otherwise, and the target sign is the opposite of that axis's current scale
    /// sign. Example: dragging, unrotated, scale x 1.42 tweens to -1.42.
    /// </summary>
    public void Flip()
    {
        if (!SaveLoadLordaria.GetTutorial() && SaveLoadLordaria.GetTutorialIndex() <= 1)
        {
            return;
        }
        AudioSFX.instance.RotatePiece();
        tweenDuration = 0.1f;
        currentFlip *= -1f;

        float xScale = 1.42f;

        if (gamemanager.gamecontrol == GameController.draggingpiece)
        {
            if (currentFlip > 0)
            {
                xScale = 1.42f;
            }
            else
            {
                xScale = -1.42f;
            }
        }
        else
        {
            if (currentFlip > 0)
            {
                xScale = 1f;
            }
            else
            {
                xScale = -1f;
            }
        }

        if (rotate)
        {
            if (gamemanager.gamecontrol == GameController.draggingpiece)
            {
                if (transform.localScale.x < 0)
                {
                    xScale = 1.42f;
                }
                else
                {
                    xScale = -1.42f;
                }
            }
            else
            {
                if (transform.localScale.x < 0)
                {
                    xScale = 1f;
                }
                else
                {
                    xScale = -1f;
                }
            }

            iTween.ScaleTo(this.gameObject, iTween.Hash("x", xScale, "time", tweenDuration, "name", "Piece Flip", "easetype", curve));
        }
        else
        {
            if (gamemanager.gamecontrol == GameController.draggingpiece)
            {
                if (transform.localScale.y < 0)
                {
                    xScale = 1.42f;
                }
                else
                {
                    xScale = -1.42f;
                }
            }
            else
            {
                if (transform.localScale.y < 0)
                {
                    xScale = 1f;
                }
                else
                {
                    xScale = -1f;
                }
            }

            iTween.ScaleTo(this.gameObject, iTween.Hash("y", xScale, "time", tweenDuration, "name", "Piece Flip", "easetype", curve));
        }
    }

    /// <summary>
    /// Same mirroring as `Flip`, without the tutorial gate.
    /// </summary>
    public void FlipTutorial()
    {
        AudioSFX.instance.RotatePiece();
        tweenDuration = 0.1f;
        currentFlip *= -1f;

        float xScale = 1.42f;

        if (gamemanager.gamecontrol == GameController.draggingpiece)
        {
            if (currentFlip > 0)
            {
                xScale = 1.42f;
            }
            else
            {
                xScale = -1.42f;
            }
        }
        else
        {
            if (currentFlip > 0)
            {
                xScale = 1f;
            }
            else
            {
                xScale = -1f;
            }
        }

        if (rotate)
        {
            if (gamemanager.gamecontrol == GameController.draggingpiece)
            {
                if (transform.localScale.x < 0)
                {
                    xScale = 1.42f;
                }
                else
                {
                    xScale = -1.42f;
                }
            }
            else
            {
                if (transform.localScale.x < 0)
                {
                    xScale = 1f;
                }
                else
                {
                    xScale = -1f;
                }
            }

            iTween.ScaleTo(this.gameObject, iTween.Hash("x", xScale, "time", tweenDuration, "name", "Piece Flip", "easetype", curve));
        }
        else
        {
            if (gamemanager.gamecontrol == GameController.draggingpiece)
            {
                if (transform.localScale.y < 0)
                {
                    xScale = 1.42f;
                }
                else
                {
                    xScale = -1.42f;
                }
            }
            else
            {
                if (transform.localScale.y < 0)
                {
                    xScale = 1f;
                }
                else
                {
                    xScale = -1f;
                }
            }

            iTween.ScaleTo(this.gameObject, iTween.Hash("y", xScale, "time", tweenDuration, "name", "Piece Flip", "easetype", curve));
        }
    }

    /// <summary>
    /// Each frame applies one `transform.Rotate` step until the z Euler angle reaches the bound.
    /// `Slerp` with t = 1 returns its second vector. Above 355 degrees the rotation is set to zero
    /// and the loop exits before `EndRotate` runs.
    /// </summary>
    IEnumerator RotatetoLeft(Quaternion _initialrotation, int _value)
    {
        while (transform.rotation.eulerAngles.z < (int)_initialrotation.z + _value)
        {
            if (transform.rotation.eulerAngles.z > 355)
            {
                transform.rotation = Quaternion.Euler(Vector3.zero);
                yield return null;
                break;
            }
            transform.Rotate(Vector3.Slerp(new Vector3(_initialrotation.x, _initialrotation.y, _initialrotation.z),
            new Vector3(_initialrotation.x, _initialrotation.y, _initialrotation.z + 1), (1.0f)));
            yield return null;
        }
        EndRotate();
    }
    /// <summary>
    /// A start angle of 0 is first moved to 359 so the step loop can count down. The loop runs
    /// while the signed angle from the current z to `_value` is negative.
    /// </summary>
    IEnumerator RotatetoRight(Quaternion _initialrotation, int _value)
    {
        if (_initialrotation.eulerAngles.z <= 0)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, 359));
        }
        while (Mathf.DeltaAngle(transform.rotation.eulerAngles.z, _value) < 0)
        {
            transform.Rotate(Vector3.Slerp(new Vector3(_initialrotation.x, _initialrotation.y, _initialrotation.z),
            new Vector3(_initialrotation.x, _initialrotation.y, -1), (1.0f)));
            yield return null;
        }
    }

    /// <summary>
    /// The target is the current z plus 90, capped at 359. Example: 300 gives 390, which becomes
    /// 359.
    /// </summary>
    public void RotateLeft()
    {
        if (!SaveLoadLordaria.GetTutorial() && SaveLoadLordaria.GetTutorialIndex() <= 1)
        {
            return;
        }
        int value = (int)transform.rotation.eulerAngles.z + 90;
        if (value >= 360)
        {
            value = 359;
        }
        StartCoroutine(RotatetoLeft(transform.rotation, value));
    }

    /// <summary>
    /// The target can go negative, for example 0 gives -90; `Mathf.DeltaAngle` in `RotatetoRight`
    /// handles the wrap.
    /// </summary>
    public void RotateRight()
    {
        if (!SaveLoadLordaria.GetTutorial() && SaveLoadLordaria.GetTutorialIndex() <= 1)
        {
            return;
        }
        int value = (int)transform.rotation.eulerAngles.z - 90;
        StartCoroutine(RotatetoRight(transform.rotation, value));
    }

    private void EndRotate()
    {
    }

    /// <summary>
    /// Converts the pointer into world space at the piece's depth, 120 pixels above the cursor.
    /// While dragging the piece simply follows. While snapped it stays put unless the camera moves
    /// more than 2 units vertically from `camerasnapped`, or the pointer point leaves the ±1 box
    /// around the piece. Releasing the snap shows the cells and hides the slot highlights.
    /// </summary>
    private void FollowMouse()
    {
        float zCoordinate = transform.position.z - Camera.main.transform.position.z;

        Vector3 position = new Vector3(Input.mousePosition.x, Input.mousePosition.y + 120, zCoordinate);
        position = Camera.main.ScreenToWorldPoint(position);
        position.z = transform.position.z;

        if (gamemanager.gamecontrol != GameController.snaped)
        {
            this.gameObject.transform.position = position;
        }
        else
        {
            //Checando se a camêra se mexeu
            if (Camera.main.transform.position.y > camerasnapped.y + 2 || Camera.main.transform.position.y < camerasnapped.y - 2)
            {
                gamemanager.gamecontrol = GameController.draggingpiece;
                this.gameObject.transform.position = position;
                for (int i = 0; i < pieces.Count; i++)
                {
                    if (pieces[i].transform.parent != null)
                    {
                        pieces[i].GetComponent<Renderer>().enabled = true;
                        if (snapplace != null)
                        {
                            snapplace[i].SetActive(false);
                        }
                    }
                }
            }
            //Checando se saiu o X
            if (position.x > this.gameObject.transform.position.x + tresholdsnapX || position.x < this.gameObject.transform.position.x - tresholdsnapX)
            {
                gamemanager.gamecontrol = GameController.draggingpiece;
                this.gameObject.transform.position = position;
                for (int i = 0; i < pieces.Count; i++)
                {
                    if (pieces[i].transform.parent != null)
                    {
                        pieces[i].GetComponent<Renderer>().enabled = true;
                        if (snapplace != null)
                        {
                            snapplace[i].SetActive(false);
                        }
                    }
                }
            }

            //Checando se saiu o Y
            if (position.y > this.gameObject.transform.position.y + tresholdsnapy || position.y < this.gameObject.transform.position.y - tresholdsnapy)
            {
                gamemanager.gamecontrol = GameController.draggingpiece;
                this.gameObject.transform.position = position;
                for (int i = 0; i < pieces.Count; i++)
                {
                    if (pieces[i].transform.parent != null)
                    {
                        pieces[i].GetComponent<Renderer>().enabled = true;
                        if (snapplace != null)
                        {
                            snapplace[i].SetActive(false);
                        }
                    }
                }
            }

        }

        // Called every frame the piece follows, whether snapped or not.
        tower.DraggingPiece();
    }

    /// <summary>
    /// State for the gesture in `Motion`: `flipdelay` is a cooldown, `fliptime` is a 3 s window
    /// opened by horizontal movement, `helper` is a 0.25 s settle time inside that window, and the
    /// thresholds are 1 unit on x and 0.2 on y.
    /// </summary>
    private float fliptime = -1f;
    float lastposX = 0;
    float lastposY = 0;
    float treshholdX = 1f;
    float treshholdY = 0.2f;
    float flipdelay = 3f;
    float helper = 0.25f;


    /// <summary>
    /// Turns drag movement into actions. After the cooldown, an x change of more than 1 unit since
    /// the last frame opens a window. Within it, staying inside the 0.2 y band for 0.25 s, without
    /// moving more than 1 unit right, flips the piece and sets a 1.5 s cooldown. Leaving the band
    /// rotates clockwise without animation and sets a 1 s cooldown.
    /// </summary>
    private void Motion()
    {

        if (flipdelay >= 0)
        {
            flipdelay -= Time.deltaTime;
        }
        if (flipdelay < 0)
        {
            if (lastposX > transform.position.x + treshholdX || lastposX < transform.position.x - treshholdX)
            {
                fliptime = 3f;
                lastposX = transform.position.x;
                lastposY = transform.position.y;
            }

            if (fliptime > 0)
            {
                fliptime -= Time.deltaTime;
                helper -= Time.deltaTime;
                if (transform.position.y < lastposY + treshholdY && transform.position.y > lastposY - treshholdY)
                {
                    if (helper <= 0)
                    {
                        if (transform.position.y < lastposY + treshholdY)
                        {
                            if (transform.position.y > lastposY - treshholdY)
                            {
                                if (lastposX > transform.position.x - treshholdX)
                                {
                                    fliptime = -1;
                                    flipdelay = 1.5f;
                                    helper = 0.25f;
                                    Flip();
                                }
                            }
                        }
                    }
                }
                else
                {
                    lastposY = transform.position.y;
                    lastposX = transform.position.x;
                    fliptime = -1;
                    flipdelay = 1;
                    helper = 0.25f;
                    Rotate(true, false);
                    return;
                }
            }
            // The reference position updates every frame, so both thresholds compare consecutive
            // frames rather than the start of the gesture.
            lastposY = transform.position.y;
            lastposX = transform.position.x;
        }
    }

    /// <summary>
    /// Handles pointer release. The state is set to wait first so `PieceGroup` ignores input
    /// meanwhile. If any cell was over a slot the piece is placed, except during tutorial steps 1
    /// and 2 without a clean snap, where it is recycled unscored through `PieceEngaged`. Otherwise
    /// it returns to the bubble at unit scale, keeping each axis's sign, and the state becomes
    /// choicepiece.
    /// </summary>
    public void SelectedSon()
    {
        gamemanager.gamecontrol = GameController.wait;
        for (int i = 0; i < outoftowerarray.Length; i++)
        {
            if (outoftowerarray[i] == true)
            {
                // `outoftower` stays true until `SetPiece` clears it.
                outoftower = true;
                break;
            }
        }
        if (outoftower)
        {
            if (!SaveLoadLordaria.GetTutorial())
            {
                if (nomistakes)
                {

                    SetPiece();
                }
                else if (SaveLoadLordaria.GetTutorialIndex() == 1 || SaveLoadLordaria.GetTutorialIndex() == 2)
                {
                    poolManager.RecicleObject(mypieceEnum, this.gameObject);
                    gamemanager.GetUImanager().DamageFX();
                    PieceEngaged();
                }
                else
                {
                    SetPiece();
                }
            }
            else
            {
                SetPiece();
            }
        }
        else
        {
            gamemanager.GetPieceManager().ReturnBubble();
            gamemanager.GetPieceManager().ChangeMaterial(false);
            error = false;
            float xScale;
            float yScale;
            if (transform.localScale.x > 0)
            {
                xScale = 1;
            }
            else
            {
                xScale = -1;
            }

            if (transform.localScale.y > 0)
            {
                yScale = 1;
            }
            else
            {
                yScale = -1;
            }

            transform.localScale = new Vector3(xScale, yScale, 1);
            tower.ReleasePiece();
            gamemanager.gamecontrol = GameController.choicepiece;
        }
    }

    /// <summary>
    /// Handles pointer press. From choicepiece it starts a new drag through `Selected`; in any
    /// other state it forces dragging and calls `GotchaBubble`.
    /// </summary>
    public void DeselectedSon()
    {
        if (gamemanager.gamecontrol == GameController.choicepiece)
        {
            Selected();
        }
        else
        {
            gamemanager.gamecontrol = GameController.draggingpiece;
            gamemanager.GetPieceManager().GotchaBubble();
        }
    }
}


/// <summary>
/// Child-side input and hover handler: it forwards mouse presses to its `Piece` and, while
/// dragging, expands the rotate and flip buttons under the piece.
/// </summary>
public class PieceGroup : MonoBehaviour
{
    public Piece piece;
    private Animator anim;
    /// <summary>
    /// True while the corresponding button group has no expand animation open; `Exit` sets both
    /// back to true.
    /// </summary>
    bool insidebubble = true;
    bool insiderotatetower = true;


    /// <summary>
    /// Release is ignored in the pause, end, wait, frameLost and dialogue states.
    /// </summary>
    private void OnMouseUp()
    {
        if (piece.gamemanager.gamecontrol != GameController.pause
        && piece.gamemanager.gamecontrol != GameController.end
        && piece.gamemanager.gamecontrol != GameController.wait
        && piece.gamemanager.gamecontrol != GameController.frameLost
        && piece.gamemanager.gamecontrol != GameController.dialogue)
        {
            piece.SelectedSon();
        }
    }

    /// <summary>
    /// A press additionally requires `canselected`. It then sets `waitselected`, so further presses
    /// do nothing until `ResetState` or `PieceOutsideBound` restores selection.
    /// </summary>
    private void OnMouseDown()
    {
        if (piece.gamemanager == null)
        {
            piece.gamemanager = FindObjectOfType<GameManager>();
        }
        if (piece.gamemanager.gamecontrol != GameController.pause
        && piece.gamemanager.gamecontrol != GameController.end
        && piece.gamemanager.gamecontrol != GameController.wait
        && piece.gamemanager.gamecontrol != GameController.frameLost
        && piece.gamemanager.gamecontrol != GameController.dialogue
        && piece.piececontroller == PieceController.canselected)
        {
            piece.DeselectedSon();
            piece.piececontroller = PieceController.waitselected;
        }

    }

    /// <summary>
    /// While dragging, casts along +z from this child. The first frame over a rotate or flip button
    /// saves a hover count and expands that button. The tower rotate buttons expand without a hover
    /// count. Moving off every button, or hitting nothing, closes the open animation.
    /// </summary>
    private void Update()
    {
        if (piece.gamemanager == null)
        {
            return;
        }
        if (piece.gamemanager.gamecontrol == GameController.draggingpiece)
        {
            RaycastHit hit;
            if (Physics.Raycast(transform.position, Vector3.forward, out hit))
            {
                if (hit.transform.tag == "BTN_rotate")
                {
                    if (insidebubble)
                    {
                        SaveLoadLordaria.SetPieceRotateHover(1);
                        // Closes any previously expanded animation before storing the new one, so
                        // only one is open at a time.
                        Exit();
                        anim = hit.transform.GetComponentInParent<Animator>();
                        anim.SetBool("istuto", false);
                        anim.SetTrigger("expand");
                        insidebubble = false;
                    }
                }
                else if (hit.transform.tag == "BTN_flip")
                {
                    if (insidebubble)
                    {
                        SaveLoadLordaria.SetPieceMirrorHover(1);
                        Exit();
                        anim = hit.transform.GetComponentInParent<Animator>();
                        anim.SetBool("istuto", false);
                        anim.SetTrigger("expand");
                        insidebubble = false;
                    }
                }
                else if (hit.transform.tag == "BTN_rotateR" || hit.transform.tag == "BTN_rotateL")
                {
                    if (insiderotatetower)
                    {
                        Exit();
                        anim = hit.transform.GetComponentInParent<Animator>();
                        anim.SetTrigger("expand");
                        insiderotatetower = false;
                    }
                }
                else if (!insidebubble || !insiderotatetower)
                {
                    Exit();
                }
            }
            else if (!insidebubble || !insiderotatetower)
            {
                Exit();
            }
        }
    }

    /// <summary>
    /// Does nothing when no animator is stored. Otherwise it triggers "exit", clears the stored
    /// animator and marks both groups closed, so the next hover can expand again.
    /// </summary>
    public void Exit()
    {
        if (anim)
        {
            anim.SetTrigger("exit");
            insidebubble = true;
            insiderotatetower = true;
            anim = null;
        }
    }
}
