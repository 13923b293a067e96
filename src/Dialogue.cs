/*
 * Runs paged tutorial dialogues. OpenDialogue stores the page count and tutorial id, then Texts
 * reads the current page's row: the speaker id, emotion and name come from DialoguesFu, and the
 * localized text from LanguageManager. Speaker id 0 fills the main panel and any other id fills
 * the second panel. NextPage advances until the last page, then CloseDialogue acts on the tutorial
 * id: it grants gifts, chains to tutorial 14, ends the game, or restores the gameplay state. It
 * also shows control tips and fires an "afk" animation after ten idle seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Google2u;
using System;


/// <summary>
/// Holds one character's emotion sprites. Texts picks the entry by the row's CharID and then the
/// sprite by its CharEmotions.
/// </summary>
[Serializable]
public class SpritesDialogue
{
    public Sprite[] spriteemotions;
}


public class Dialogues : MonoBehaviour
{
    #region VARIABLES
    [Header("Kate")]
    public Text dialoguelabel;
    public Text dialoguename;
    public Image charImage;

    [Header("Outros")]
    public Text dialogueotherlabel;
    public Text dialogueothername;
    public Image otherImage;

    public GameObject dialoguewindow;
    public Animator dialogueanim;
    public SpritesDialogue[] charactersemotional;
    public Sprite[] charactersReference;

    GameManager gamemanager;
    /// <summary>
    /// Pages are 1-based. OpenDialogue sets this back to 1 and NextPage advances it.
    /// </summary>
    private int _indexpage = 1;
    private int tutorialindex;
    private int _trigger;
    private int maxpages;
    bool endgame;
    bool endtutorial = true;
    bool closetutorialbuddy;

    public Image giftImage;
    public Sprite[] giftSprites;
    public GameObject giftGameObject;

    LanguageManager lang;
    #endregion
    #region TIPS
    [Header("COMMANDS TIPS")]
    public GameObject tipsContainer;
    public Text tipsLabel;
    public Animator animtips;
    private int _countrotate;
    #endregion

    #region LIFE CYCLE
    // Use this for initialization
    void Start()
    {
        // The scene lookup runs only when no GameManager was assigned in the inspector.
        if (gamemanager == null) { gamemanager = FindObjectOfType<GameManager>(); }
        lang = new LanguageManager();
    }

    #endregion

    #region DIALOGUES

    /// <summary>
    /// Abre o dialogo
    /// </summary>
    /// <param name="_maxpages"> Quantidade de paginas do dialogo </param>
    /// <param name="_tutorialindex"> ID do dialogo (metodo para encurtar) </param>
    /// <param name="_endgame"> Verdadeiro se o dialogo for o termino do jogo </param>
    public void OpenDialogue(int _maxpages, int _tutorialindex, bool _endgame)
    {
        // CloseDialogue turns interaction off, so it has to be turned back on for each new
        // dialogue.
        dialogueanim.GetComponent<CanvasGroup>().interactable = true;
        dialoguewindow.SetActive(true);

        maxpages = _maxpages;
        endgame = _endgame;
        _indexpage = 1;

        // gamemanager can be null, so this state switch is guarded. CloseDialogue's branches use
        // it without that check.
        if (gamemanager != null) { gamemanager.gamecontrol = GameController.dialogue; }
        tutorialindex = _tutorialindex;
        // Texts builds its row key from tutorialindex and _indexpage, so both must be set before
        // this call.
        Texts();

    }

    /// <summary>
    /// Faz a troca dos textos por página da Kate ou os NPCs
    /// </summary>
    void Texts()
    {
        // The row key for tutorial 3, page 2 is "tutorial_3_text_2". A CharID of 0 selects the
        // main-character panel, and int.Parse throws if the field is not numeric.
        if (int.Parse(DialoguesFu.Instance.GetRow("tutorial_" + tutorialindex + "_text_" + _indexpage)._CharID) == 0)
        {
            dialogueanim.SetTrigger("mainchar");
            // CharID 0 with emotion 2 shows charactersemotional[0].spriteemotions[2]. Both indices
            // must be within their arrays.
            charImage.sprite = charactersemotional[int.Parse(DialoguesFu.Instance.GetRow("tutorial_" + tutorialindex + "_text_" + _indexpage)._CharID)].spriteemotions[int.Parse(DialoguesFu.Instance.GetRow("tutorial_" + tutorialindex + "_text_" + _indexpage)._CharEmotions)];
            StartCoroutine(Textmain(lang.GetRow("tutorial_" + tutorialindex + "_text_" + _indexpage)._TEXT, DialoguesFu.Instance.GetRow("tutorial_" + tutorialindex + "_text_" + _indexpage)._CharName));
        }
        else
        {
            dialogueanim.SetTrigger("otherchar");
            otherImage.sprite = charactersemotional[int.Parse(DialoguesFu.Instance.GetRow("tutorial_" + tutorialindex + "_text_" + _indexpage)._CharID)].spriteemotions[int.Parse(DialoguesFu.Instance.GetRow("tutorial_" + tutorialindex + "_text_" + _indexpage)._CharEmotions)];
            StartCoroutine(Textother(lang.GetRow("tutorial_" + tutorialindex + "_text_" + _indexpage)._TEXT, DialoguesFu.Instance.GetRow("tutorial_" + tutorialindex + "_text_" + _indexpage)._CharName));
        }
    }

    /// <summary>
    /// Blanks all four labels, waits half a second, then fills only the main pair, so the other
    /// panel stays empty. Textother is the mirror of this.
    /// </summary>
    private IEnumerator Textmain(string _text, string _namechar)
    {
        dialogueotherlabel.text = string.Empty;
        dialoguelabel.text = string.Empty;
        dialogueothername.text = string.Empty;
        dialoguename.text = string.Empty;
        yield return new WaitForSeconds(0.5f);
        dialoguelabel.text = _text;
        dialoguename.text = _namechar;

    }

    private IEnumerator Textother(string _text, string _namechar)
    {
        dialogueotherlabel.text = string.Empty;
        dialoguelabel.text = string.Empty;
        dialogueothername.text = string.Empty;
        dialoguename.text = string.Empty;
        yield return new WaitForSeconds(0.5f);
        dialogueotherlabel.text = _text;
        dialogueothername.text = _namechar;
    }

    /// <summary>
    /// Verifica os Ids dos tutoriais e faz a ação para cada um
    /// </summary>
    public void CloseDialogue()
    {
        // With interaction off, the window's controls ignore input while it closes.
        dialogueanim.GetComponent<CanvasGroup>().interactable = false;
        // The end-game flag is checked first, so it overrides any tutorial id.
        if (endgame)
        {
            gamemanager.gamecontrol = GameController.end;
            dialogueanim.SetTrigger("close");
            gamemanager.GetCameraLordaria().EndGame();
            SaveLoadLordaria.SetTutoriaTriggered(2);
        }

        else if (tutorialindex == 1)
        {
            gamemanager.GetPieceManager().SortPiece();
            dialogueanim.SetTrigger("close");
            StartCoroutine(ResetState());
        }
        else if (tutorialindex == 9)
        {
            Inventory inv = FindObjectOfType<Inventory>();
            inv.MagicWandPresent();
            giftGameObject.SetActive(true);
            giftImage.sprite = giftSprites[0];
            StartCoroutine(DelayClose());
        }
        else if (tutorialindex == 11)
        {
            ResultWindows resultWindows = FindObjectOfType<ResultWindows>();
            resultWindows.KeyPresent();
            giftGameObject.SetActive(true);
            giftImage.sprite = giftSprites[1];
            StartCoroutine(DelayClose());
        }
        else if (tutorialindex == 12)
        {
            // Tutorial 12 sets energy to 12 and refreshes the Party display.
            SaveLoadLordaria.SetEnergy(12);
            Party party = FindObjectOfType<Party>();
            party.UpdateEnergy();
            giftGameObject.SetActive(true);
            giftImage.sprite = giftSprites[2];
            StartCoroutine(DelayClose());
        }
        else if (tutorialindex == 13 && SaveLoadLordaria.GetMyBuddies((int)BuddiesIDS.Buddleg, 1) && !SaveLoadLordaria.GetTutorialTriggered(14))
        {
            OpenDialogue(4, 14, false);
            SaveLoadLordaria.SetTutoriaTriggered(14);
        }
        else if (tutorialindex == 14)
        {
            Feedbackfx fx = FindObjectOfType<Feedbackfx>();
            fx.CallFX("evolvebuddie");
            dialogueanim.SetTrigger("close");
        }
        else
        {
            dialogueanim.SetTrigger("close");
            StartCoroutine(ResetState());
        }
    }

    /// <summary>
    /// The gift stays on screen for 2 s. With ResetState's 0.25 s, gameplay resumes 2.25 s after
    /// the close.
    /// </summary>
    private IEnumerator DelayClose()
    {
        yield return new WaitForSeconds(2f);
        dialogueanim.SetTrigger("close");
        StartCoroutine(ResetState());
    }

    /// <summary>
    /// Restores gameplay control 0.25 s after the close trigger.
    /// </summary>
    private IEnumerator ResetState()
    {
        yield return new WaitForSeconds(0.25f);
        if (gamemanager != null) { gamemanager.gamecontrol = GameController.choicepiece; }
    }

    /// <summary>
    /// Quando o jogador clica na caixa de texto a página avança
    /// </summary>
    public void NextPage()
    {
        // The page is incremented before it is compared. With maxpages 3, pages 1 to 3 are shown
        // and the fourth click closes the dialogue.
        _indexpage += 1;
        AudioSFX.instance.Click3();
        if (_indexpage <= maxpages)
        {
            Texts();
        }
        else
        {
            CloseDialogue();
        }
    }
    #endregion

    #region COMANDOS TIPS
    /// <summary>
    /// Abre a janela de tutoriais de Controle do jogo
    /// </summary>
    public void CommandsTips(Tutorials _tuto)
    {
        tipsContainer.SetActive(true);
        // lang is created in Start, so it is rebuilt here in case tips are requested before Start
        // has run.
        if (lang == null) { lang = new LanguageManager(); }
        switch (_tuto)
        {
            case Tutorials.match:
                tipsLabel.text = lang.GetRow("tutorial_match")._TEXT.ToString();
                break;

            case Tutorials.error:
                tipsLabel.text = lang.GetRow("tutorial_error")._TEXT.ToString();
                break;

            case Tutorials.flipPiece:
                tipsLabel.text = lang.GetRow("tutorial_flip")._TEXT.ToString();
                break;
            case Tutorials.rotatePiece:
                tipsLabel.text = lang.GetRow("tutorial_rotate_piece")._TEXT.ToString();
                break;
            case Tutorials.rotateTower:
                tipsLabel.text = lang.GetRow("tutorial_rotate_tower")._TEXT.ToString();
                break;
            case Tutorials.playalone:
                tipsLabel.text = lang.GetRow("tutorial_play_alone")._TEXT.ToString();
                break;
            case Tutorials.greenblock:
                tipsLabel.text = lang.GetRow("tutorial_green_block")._TEXT.ToString();
                break;
            case Tutorials.bombblock:
                tipsLabel.text = lang.GetRow("tutorial_bomb_block")._TEXT.ToString();
                break;
            case Tutorials.freezeblock:
                tipsLabel.text = lang.GetRow("tutorial_ice_block")._TEXT.ToString();
                break;

            // Unlisted values leave the previous tip text in the label.
            default:
                break;
        }

    }
    /// <summary>
    /// Fecha a janela de tutoriais de Controle do jogo
    /// </summary>
    public void CloseTips()
    {
        // The close animation is triggered only while the tips are visible.
        if (tipsContainer.activeSelf)
        {
            animtips.SetTrigger("close");
        }

    }
    /// <summary>
    /// Fecha a janela de tutoriais do Rotacionamento da Torre depois de executado a ação 3x
    /// </summary>
    public void CloseTipsRotateTowerTutorial()
    {
        // Calls are counted even while the tips are hidden. The count is never reset here, so from
        // the third call on, every call with the tips visible closes them.
        _countrotate++;
        if (_countrotate > 2 && tipsContainer.activeSelf)
        {
            animtips.SetTrigger("close");
        }
    }

    #endregion

    #region TIPS TIMER

    private float _timer;
    private bool afk = true;

    /// <summary>
    /// The timer runs only while the tips are visible and afk is true. Once it passes 10 s it fires
    /// "afk" once and disarms.
    /// </summary>
    private void Update()
    {
        if (tipsContainer != null && tipsContainer.activeSelf && afk)
        {

            _timer += Time.deltaTime;
            if (_timer > 10)
            {
                animtips.SetTrigger("afk");
                afk = false;

            }
        }
    }

    /// <summary>
    /// _timer is not reset here, so re-arming with true fires "afk" again on the next frame the
    /// tips are visible.
    /// </summary>
    public void SetAFK(bool _afk)
    {
        afk = _afk;
    }
    #endregion
}
