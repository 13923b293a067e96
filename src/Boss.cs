/*
 * Runs the boss's turn for boss type 1, counting down a cooldown and, when it runs out, playing
 * one of two attack animations and breaking blocks on the tower face currently shown. BossTurn
 * chooses between attacking and giving control back to the player. BossAttackAnim does the block
 * breaking, using the count that BossTurn left in _quant. The non-attacking path of BossTurn and
 * the end of BossAttackAnim both set the tower turn back and call ChoicePiece.
 */
using System.Collections.Generic;
using UnityEngine;

public class Boss : MonoBehaviour
{
    // Referencias
    private GameManager gamemanager;

    public int bossnumber;

    [Header("Arraia atributes")]
    public int breakeableinitialpieces;
    public int cooldown = 1;
    private int _quant = 1;
    public Animator arraiaanim;

    private List<Slot> _northface, _southface, _westface, _eastface;

    void Start ()
    {
        gamemanager = FindObjectOfType<GameManager>();
        bossnumber = SaveLoadLordaria.GetBossType();

        // Starting at 0 makes the first BossTurn drop it to -1 and attack at once. After that it
        // is reset to 4, so the next turns go 3, 2, 1 with no attack, and the call after them
        // attacks.
        cooldown = 0;
    }

    public void BossTurn ()
    {
        int _divider;
        // Only boss number 1 is handled; any other value makes BossTurn do nothing.
        switch(bossnumber)
        {
            case 1:
                //MODO ARRAIA
                cooldown -= 1;
                if(cooldown <= 0)
                {
                    _divider = gamemanager.GetTower().GetLineCount() / 3;
                    // One fewer block per three tower lines: with 5 initial pieces and 9 lines,
                    // _divider is 3 and _quant is 2. Results of 0 or less are raised to 1.
                    _quant = breakeableinitialpieces - 1 * _divider;
                    if(_quant <= 0)
                    {
                        _quant = 1;
                    }
                    BossActive();
                    cooldown = 4;
                }
                else
                {
                    gamemanager.GetTower().SetTurn(true);
                    gamemanager.ChoicePiece();
                }
            break;
        }
    }

    private void BossActive ()
    {
        arraiaanim.SetBool("attack1", false);
        arraiaanim.SetBool("attack2", false);
        // Integer Random.Range excludes its upper bound, so _rand is 1 or 2. Both bools are
        // cleared first so only the chosen attack stays set.
        int _rand = Random.Range(1, 3);
        arraiaanim.SetTrigger("wakeup");
        arraiaanim.SetBool("attack" + _rand, true);
    }

    //Quebra um bloco da face que ainda nao foi atingido neste ataque
    void Hit (List<Slot> _face)
    {
        // Removing the chosen slot stops later iterations of the same attack from picking it
        // again.
        Slot _slot = _face[Random.Range(0, _face.Count)];
        _face.Remove(_slot);
        _slot.SetBossAttack();
    }

    public void BossAttackAnim ()
    {
        List<Renderer> _blocklist = gamemanager.GetTower().GetBlockList();
        _northface = new List<Slot>();
        _southface = new List<Slot>();
        _westface = new List<Slot>();
        _eastface = new List<Slot>();
        for (int i = 0; i < _blocklist.Count; i++)
        {
            Slot _slot =  _blocklist[i].GetComponent<Slot>();
            if(_slot.face == 0)
            {
               _eastface.Add(_slot);
            }
            else if(_slot.face == 1)
            {
                _southface.Add(_slot);
            }
            else if(_slot.face == 2)
            {
                _northface.Add(_slot);
            }
            else if(_slot.face == 3)
            {
                _westface.Add(_slot);
            }
        }

        // Each iteration hits only the face matching currentFace, and only while that face holds
        // more than one slot. One slot per face is therefore never hit, and any leftover
        // iterations do nothing.
        for(int i = 0; i < _quant; i ++)
        {
            if(gamemanager.GetTower().currentFace == 0 && _eastface.Count > 1)
            {
            Hit(_eastface);
            gamemanager.GetTower().UpdateBlocksList( false );
            }
            else if(gamemanager.GetTower().currentFace == 1 && _southface.Count > 1)
            {
               Hit(_southface);
               gamemanager.GetTower().UpdateBlocksList( false );
            }
            else if(gamemanager.GetTower().currentFace == 2 && _northface.Count > 1)
            {
               Hit(_northface);
               gamemanager.GetTower().UpdateBlocksList( false );
            }
            else if(gamemanager.GetTower().currentFace == 3 && _westface.Count > 1)
            {
                Hit(_westface);
                gamemanager.GetTower().UpdateBlocksList( false );
            }
        }
        
        gamemanager.GetUImanager().BossDamageFX();
        AudioSFX.instance.PlayBossLaugh();
        gamemanager.GetTower().SetTurn(true);
        gamemanager.ChoicePiece();
    }

}
