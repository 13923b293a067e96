#region Using Declarations
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System;
using System.Text;
using Facebook.Unity;
using System.Globalization;
using GameAnalyticsSDK;
#endregion
/*
*  Scene específica que administra a fase atual do jogador, e atualiza os parametros de save para o jogador continuar de onde ele parou
*/
public class LevelManager : MonoBehaviour
{
    private ChartboostManager chart;                    //Referencia para chart boost para aparecer os ADs entre cenas

    #region Levels
    [Header("Levels")]
    //Mundo 1
    public Button[] levelbuttons;
    //Parte 1 parte 2
    public Button[] levelbuttonsAdjA;
    public Button[] levelbuttonsAdjB;
    public Button[] levelbuttonsAdjC;
    public Button[] levelbuttonsAdjD;
    public Button[] levelbuttonsAdjE;
    public Button[] levelbuttonsAdjF;
    public Button[] levelbuttonsAdjG;
    //Mundo 2
    public Button[] levelbuttonsAdjH;
    public Button[] levelbuttonsAdjI;
    public Button[] levelbuttonsAdjJ;
    public Button[] levelbuttonsAdjK;
    public Button[] levelbuttonsAdjL;
    public Button[] levelbuttonsAdjM;
    //Mundo 3
    public Button[] levelbuttonsAdjN;
    public Button[] levelbuttonsAdjO;
    public Button[] levelbuttonsAdjP;

    public LevelComponent[] levelcomponent; //Referencia para os componentes da fase
    #endregion

    #region UI
    [Header("UI")]
    public Text stars;      //Referencia para o texto de estrelas coletadas
    public Text energy;     //Referencia para o texto das energia
    public Text gold;       //Referencia para o texto de moedas de ouro
    public Text pearls;     //Referencia para o texto de moedas de prata

    public Scrollbar scrollbarworld;    // Referencia para o scroll bar

    public GameObject overlaymaster;    // Referencia para o GO geral que bloqueia os outros cliques na tela

    public Button dioramaButton;    //Botao que libera a DIoarama
    #endregion

    #region Social Map
    [Header("Social Map")]
    //Fase valida de mundo 1
    public GameObject[] socialmapprefabs1;       //Referencia dos prefabs para criar as imagems na tela de social map
    public GameObject[] socialmapprefabs2;       //Referencia dos prefabs para criar as imagems na tela de social map
    #endregion

    #region Rewards video
    [Header("Rewards video")]
    public GameObject popuprewarded;    //Referencia pro pop up dos reward, direto ao ganhar do ChartBoost
    public Text pearlsvaluelabel;       //Texto de perolas ganhas
    #endregion

    [Header("Popup Diorama")]
    public GameObject goToDiorama;    //GO de botao de ir dieorma
    public Text dioramaTextlabel;   //Texto do goToDiorama

    #region Social btns
    [Header("Social btns")]
    public GameObject gamecenter;
    public GameObject googleplay;
    #endregion

    private Fade fade;      //Referencia para o script Fade
    private LanguageManager lang;                                   //Referencia para o uso de linguas/labels ingame

    #region Referencias
    [Header("References")]
    public SimpleScrollCulling scroll;
    public GameObject betaprize;
    public GameObject timeprize;
    public CurrentWindowManager winManager;
    public GameObject uiWorld_GO;
    public GameObject exitPanel_GO;
    #endregion

    #region Pushs
    [Header("Pushs")]
    public GameObject pushON;
    public GameObject pushOFF;
    #endregion

    #region Messages
    [Header("Messages")]
    public GameObject messagePopup;
    public Text messageText;
    public Text quantText;
    public GradientImage iconPrize;
    public Sprite endPrizeSprite;
    private bool starPrize;
    #endregion

    public Sprite[] spritesDefault;

    #region Inicializacao
    void Awake()
    {
        lang = new LanguageManager();
        chart = FindObjectOfType<ChartboostManager>();
        SupremeTimer.instance.StartStuffs();

        if(SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) >= 5 && SaveLoadLordaria.GetCanAD() > 0)
        {
            chart.CacheInterstitial();
            SaveLoadLordaria.ResetCanAD();
            overlaymaster.SetActive(true);
            Invoke("Interstitial", 0.5f);
        }
        fade = FindObjectOfType<Fade>();

        if (!AudioController.IsPlaying("lordaria_levelselect_1"))
        {
            AudioController.StopAll();
            AudioController.Play("lordaria_levelselect_1");
        }

        OpenLevels(true);   //Abre os niveis jogaveis do jogador atual
        if(FB.IsLoggedIn)
        {
            SocialMap(DatabaseAcess.instance.friendsID); //Procura e carrega as imagens para o Social Map
        }
        UpdateHUD();    // Atualiza as informacoes do HUD

        //Libera o acesso a Diarama para jogadores a partir da fase 6
        if (SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) > 5)
        {
            dioramaButton.interactable = true;
        }
        else
        {
            dioramaButton.interactable = false;
        }

        if ((SaveLoadLordaria.GetMyBuddies((int)BuddiesIDS.Buddleg, 1)) && !(SaveLoadLordaria.GetTutorialTriggered(17)) && SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) > 5)
        {
            SaveLoadLordaria.SetTutoriaTriggered(17);
            goToDiorama.SetActive(true);
            dioramaTextlabel.text = lang.GetRow("tutorial_gotodiorama")._TEXT;
        }
        else
        {
            if ((SaveLoadLordaria.GetMyBuddies((int)BuddiesIDS.Buddleg, 1)) && !(SaveLoadLordaria.GetTutorialTriggered(19)) && SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) > 5)
            {
                int costevolve = int.Parse(Google2u.BuddieEvolutionSheet.Instance.GetRow(Google2u.BuddieEvolutionSheet.rowIds.evolutionLv_2)._cost);

                bool yetEvolved = false;
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        if (SaveLoadLordaria.GetBuddyLevel("char_" + i + "_" + j) > 1)
                        {
                            yetEvolved = true;
                            break;
                        }
                    }
                }

                if (SaveLoadLordaria.GetCoins() >= costevolve && yetEvolved == false && SaveLoadLordaria.GetPearl() >= 1)
                {
                    SaveLoadLordaria.SetTutoriaTriggered(19);
                    goToDiorama.SetActive(true);
                    dioramaTextlabel.text = lang.GetRow("tutorial_buddyevolve")._TEXT;
                }
            }
        }

        Invoke("ResetScroll", 0.1f);

        //Beta tester body
        if (SaveLoadLordaria.GetBetaTesterPrize())
        {
            betaprize.SetActive(true);
        }

        //7 Days time gift
        if (SaveLoadLordaria.Get7daysover() != null)
        {
            if (DateTime.Now >= DateTime.Parse(SaveLoadLordaria.Get7daysover()))
            {
                timeprize.SetActive(true);
            }
        }
    }
    #endregion

    #region StartStuff
    void Start()
    {
        EndGameStuffs();
    }
    #endregion
    void Update()
    {
        //Abre o painel de saida se não existir nenhum
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if (winManager.CanClose())
            {
                winManager.CloseCurrentWindow();
            }else
            {
                ShowExitPanel();
            }
        }

    }

    #region Exit Stuff
    //Show the exit panel on back button Android screen
    private void ShowExitPanel()
    {
        exitPanel_GO.SetActive(true);
    }
    //Exit game from Exit Panel
    public void ExitGame()
    {
        Application.Quit();
    }
    #endregion


    #region Barra superior
    //Verifica o zerar de algum level do jogador, e concede recompensa por conseguir todas as estrelas
    private void EndGameStuffs()
    {
        //Recompensa por conseguir as 294 estrelas
        var _stars = 0;
        //Pega o total de estrelas coletate ate o momento
        for (int i = 0; i < 30; i++)
        {
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.world1, string.Empty);
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.world2, string.Empty);
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.world3, string.Empty);
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency1, "A");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency1, "B");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency1, "C");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency1, "D");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency1, "E");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency1, "F");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency1, "G");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency2, "H");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency2, "I");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency2, "J");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency2, "K");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency2, "L");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency2, "M");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency3, "N");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency3, "O");
            _stars += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency3, "P");
        }

        //Envia uma mensagem dependendo de qual foi a conquista do jogador
        if (_stars >= 294 && !SaveLoadLordaria.GetEndStarsPrize())
        {
            SetMessage("txt_allClearDesc");
            starPrize = true;
        }
        else if (SaveLoadLordaria.GetActualWorldLevel() == 15 && SaveLoadLordaria.GetActualWorldLevelW() == WorldLevels.world3.ToString() && !SaveLoadLordaria.GetEndStagePrize())
        {
            SetMessage("txt_allClearTitle");
        }
    }

    //Manda a mensagem de recompensa para o jogador conforme o pedido da função pai
    public void SetMessage(string _labelID)
    {
        messagePopup.SetActive(true);                                   //Abre o pop up da mensagem 
        messageText.text = lang.GetRow(_labelID)._TEXT;                 //Recebe o texto da mensagem
    }

    //Pega o premioda conquista do jogador
    public void GetMessagePrize()
    {
        if (starPrize && !SaveLoadLordaria.GetMyBuddies(1, 5))
        {
            SaveLoadLordaria.SetEndStarsPrize();                              //Seta que o prêmio ja foi coletado
            quantText.text = "x 1";
            //Free buddie
            string buddie = "char_1_5";
            SaveLoadLordaria.SetMyBuddies(buddie);
            SaveLoadLordaria.SetBuddyLevel(buddie, 0);
            //Marketing = Analytics GameDevLog
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("getBuddie:");
            stringBuilder.Append(buddie);
            string eventName = stringBuilder.ToString();
            GameAnalytics.NewDesignEvent(eventName, 1);

            iconPrize.sprite = Resources.Load<Sprite>("Characters/" + Google2u.LordariaAtributos.Instance.GetRow(buddie)._ImageUrl1);
            iconPrize.mask = Resources.Load<Texture2D>("Characters/" + Google2u.LordariaAtributos.Instance.GetRow(buddie)._MaskUrl1);
            iconPrize.m_maskRange = float.Parse(Google2u.LordariaAtributos.Instance.GetRow(buddie)._MaskRange);
            iconPrize.m_Clamp = float.Parse(Google2u.LordariaAtributos.Instance.GetRow(buddie)._Clamp);
            iconPrize.m_grayIntensity = float.Parse(Google2u.LordariaAtributos.Instance.GetRow(buddie)._GrayIntensity);
            iconPrize.color = HexToColor(Google2u.LordariaAtributos.Instance.GetRow(buddie)._ColorBuddy);
            iconPrize.color2 = HexToColor(Google2u.LordariaAtributos.Instance.GetRow(buddie)._Color2Buddy);
            iconPrize.material = Resources.Load<Material>("Characters/" + Google2u.LordariaAtributos.Instance.GetRow(buddie)._MaterialUrl);
            iconPrize.grayScale = true;
            

            
        }
        else if (starPrize)
        {
            iconPrize.sprite = endPrizeSprite;                              //Reecebe a imagem da recompensa, sendo do final de jogo
            SaveLoadLordaria.SetEndStarsPrize();                              //Seta que o prêmio ja foi coletado
            SaveLoadLordaria.SetPearl(250);
            quantText.text = "x 250";
        }
        else
        {
            iconPrize.sprite = endPrizeSprite;                              //Reecebe a imagem da recompensa, sendo do final de jogo
            SaveLoadLordaria.SetEndStagePrize();                              //Seta que o prêmio ja foi coletado
            SaveLoadLordaria.SetPearl(250);
            quantText.text = "x 250";
        }


    }

    private Color32 HexToColor(string hex)
    {
        byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
        byte a = byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber);
        return new Color32(r, g, b, a);
    }

    public void GetBetaPrize()
    {
        SaveLoadLordaria.SetPearl(2400);
        UpdateHUD();
        PlayerPrefs.DeleteKey("Lordaria_beta2prize");
    }

    public void GetTimeBonus()
    {
        SaveLoadLordaria.SetCoins(1200);
        UpdateHUD();
        PlayerPrefs.DeleteKey("Lordaria_7days");
    }

    public void PushControl()
    {
        if (SaveLoadLordaria.GetPush())
        {
            SaveLoadLordaria.DeletePush();
            pushON.SetActive(false);
            pushOFF.SetActive(true);
        }
        else
        {
            SaveLoadLordaria.SetPush();
            pushOFF.SetActive(false);
            pushON.SetActive(true);
        }
    }

    public void OpenOptionsPush()
    {
        if (!SaveLoadLordaria.GetPush())
        {
            pushON.SetActive(false);
            pushOFF.SetActive(true);
        }
        else
        {
            pushOFF.SetActive(false);
            pushON.SetActive(true);
        }
    }

    //Realoca o Scroll de acordo com o avanço do jogador
    void ResetScroll()
    {
        int _actualLevel = 0;
        WorldLevels _actualWorld = (WorldLevels)Enum.Parse(typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());

        switch (_actualWorld)
        {
            case WorldLevels.world1:
                _actualLevel = SaveLoadLordaria.GetActualWorldLevel();
                break;
            case WorldLevels.world2:
                _actualLevel = SaveLoadLordaria.GetActualWorldLevel() + 21;
                break;
            case WorldLevels.world3:
                _actualLevel = SaveLoadLordaria.GetActualWorldLevel() + 38;
                break;
            case WorldLevels.world4:
                _actualLevel = SaveLoadLordaria.GetActualWorldLevel();
                break;
            case WorldLevels.world5:
                _actualLevel = SaveLoadLordaria.GetActualWorldLevel();
                break;
            default:
                _actualLevel = SaveLoadLordaria.GetActualWorldLevel();
                break;
        }

        //Mundo 1
        if ((_actualLevel < 10 && _actualWorld == WorldLevels.world1) || (_actualWorld == WorldLevels.worldAdjacency1 && SaveLoadLordaria.GetActualWorldLetter() == "A"))
        {
            scrollbarworld.value = 0;
        }
        else if ((_actualLevel >= 10 && _actualLevel < 14 && _actualWorld == WorldLevels.world1)
            || (_actualWorld == WorldLevels.worldAdjacency1 && (SaveLoadLordaria.GetActualWorldLetter() == "B" || SaveLoadLordaria.GetActualWorldLetter() == "C" || SaveLoadLordaria.GetActualWorldLetter() == "D")))
        {
            scrollbarworld.value = 0.1f;
        }
        else if ((_actualLevel >= 14 && _actualLevel < 18 && _actualWorld == WorldLevels.world1) || (_actualWorld == WorldLevels.worldAdjacency1 && SaveLoadLordaria.GetActualWorldLetter() == "E"))
        {
            scrollbarworld.value = 0.2f;
        }
        else if ((_actualLevel >= 18 && _actualLevel < 21 && _actualWorld == WorldLevels.world1) 
            || (_actualWorld == WorldLevels.worldAdjacency1 && (SaveLoadLordaria.GetActualWorldLetter() == "F" || SaveLoadLordaria.GetActualWorldLetter() == "G")))
        {
            scrollbarworld.value = 0.28f;
        }

        //MUndo 2
        else if ((_actualLevel >= 21 && _actualLevel < 28 && _actualWorld == WorldLevels.world2) || (_actualWorld == WorldLevels.worldAdjacency2 && SaveLoadLordaria.GetActualWorldLetter() == "H"))
        {
            scrollbarworld.value = 0.38f;
        }
        else if ((_actualLevel >= 28 && _actualLevel < 33 && _actualWorld == WorldLevels.world2) 
            || (_actualWorld == WorldLevels.worldAdjacency2 && (SaveLoadLordaria.GetActualWorldLetter() == "I" || SaveLoadLordaria.GetActualWorldLetter() == "J")))
        {
            scrollbarworld.value = 0.48f;
        }
        else if ((_actualLevel >= 33 && _actualLevel < 37 && _actualWorld == WorldLevels.world2) || (_actualWorld == WorldLevels.worldAdjacency2 && SaveLoadLordaria.GetActualWorldLetter() == "K"))
        {
            scrollbarworld.value = 0.58f;
        }
        else if ((_actualWorld == WorldLevels.worldAdjacency2 && SaveLoadLordaria.GetActualWorldLetter() == "L"))
        {
            scrollbarworld.value = 0.60f;
        }

        //MUndo 3
        else if ((_actualLevel >= 37 && _actualLevel < 41 && _actualWorld == WorldLevels.world3) || (_actualWorld == WorldLevels.worldAdjacency2 && SaveLoadLordaria.GetActualWorldLetter() == "M"))
        {
            scrollbarworld.value = 0.68f;
        }
        else if ((_actualLevel >= 41 && _actualLevel < 45 && _actualWorld == WorldLevels.world3)
            || (_actualWorld == WorldLevels.worldAdjacency3 && SaveLoadLordaria.GetActualWorldLetter() == "N"))
        {
            scrollbarworld.value = 0.78f;
        }
        else if ((_actualLevel >= 45 && _actualLevel < 49 && _actualWorld == WorldLevels.world3) || (_actualWorld == WorldLevels.worldAdjacency3 && SaveLoadLordaria.GetActualWorldLetter() == "O"))
        {
            scrollbarworld.value = 0.88f;
        }
        else if ((_actualLevel >= 49 && _actualLevel < 53 && _actualWorld == WorldLevels.world3) || (_actualWorld == WorldLevels.worldAdjacency3 && SaveLoadLordaria.GetActualWorldLetter() == "P"))
        {
            scrollbarworld.value = 0.98f;
        }
    }
    #endregion

    #region Social Bar
    //Verifica de qual plataforma vêm as informações do jogador
    public void SocialChoose()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            googleplay.SetActive(true);
            gamecenter.SetActive(false);
        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            gamecenter.SetActive(true);
            googleplay.SetActive(false);
        }
    }
    #endregion

    #region Mecanica de Chart Boost
    private void Interstitial()
    {
        chart.ShowInterstitial();
        overlaymaster.SetActive(false);
    }
    #endregion
    //Energia, moedinha, moeda azul
    public void UpdateHUD()
    {
        energy.text = (SaveLoadLordaria.GetEnergy() + SaveLoadLordaria.GetPremiumEnergy()).ToString();
        gold.text = SaveLoadLordaria.GetCoins().ToString();
        pearls.text = SaveLoadLordaria.GetPearl().ToString();
    }

    //Sistema de recompensa de pearl do ChartBoost
    public void Rewarded(int _value)
    {
        popuprewarded.SetActive(true);
        pearlsvaluelabel.text = _value.ToString();
    }

    #region Sistema de Level
    //Abre as fases para a fase atual do jogador
    public void OpenLevels(bool _first)
    {
        int _actualLevel = 0;

        //Faz o loop para saber quantas estrelas no total
        for (int i = 0; i < levelbuttons.Length; i++)
        {
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.world1, string.Empty);
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.world2, string.Empty);
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.world3, string.Empty);
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.world4, string.Empty);
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.world5, string.Empty);
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency1, string.Empty);
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency2, string.Empty);
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency3, string.Empty);
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency4, string.Empty);
            _actualLevel += SaveLoadLordaria.GetTotalStarsLevel(i, WorldLevels.worldAdjacency5, string.Empty);
        }

        for (int i = 0; i < 21; i++)
        {
            if (i == SaveLoadLordaria.GetMaxLevel(WorldLevels.world1) - 1)
            {
                StartCoroutine(UnlockLastLevel(levelbuttons[i], false));
            }
            else if (i < SaveLoadLordaria.GetMaxLevel(WorldLevels.world1))
            {
                levelbuttons[i].interactable = true;
            }
            else
            {
                levelbuttons[i].GetComponent<Animator>().SetTrigger("disable");
                levelbuttons[i].interactable = false;
            }
        }

        for (int i = 21; i < 38; i++)
        {
            if (i == SaveLoadLordaria.GetMaxLevel(WorldLevels.world2) - 1)
            {
                StartCoroutine(UnlockLastLevel(levelbuttons[i], false));
            }
            else if (i < SaveLoadLordaria.GetMaxLevel(WorldLevels.world2))
            {
                levelbuttons[i].interactable = true;
            }
            else
            {
                levelbuttons[i].GetComponent<Animator>().SetTrigger("disable");
                levelbuttons[i].interactable = false;
            }
        }

        for (int i = 38; i < levelbuttons.Length; i++)
        {
            if (i == SaveLoadLordaria.GetMaxLevel(WorldLevels.world3) - 1)
            {
                StartCoroutine(UnlockLastLevel(levelbuttons[i], false));
            }
            else if (i < SaveLoadLordaria.GetMaxLevel(WorldLevels.world3))
            {
                levelbuttons[i].interactable = true;
            }
            else
            {
                levelbuttons[i].GetComponent<Animator>().SetTrigger("disable");
                levelbuttons[i].interactable = false;
            }
        }

        OpenAllLevelAdjsacents();

        //Verifica e mostra as estrelas coletadas de cada fase
        if (!_first)
        {
            for (int i = 0; i < levelcomponent.Length; i++)
            {
                levelcomponent[i].SetStars();
            }
        }
    }

    //Funcao que chama separadamente as fases de mundos adjcentes
    void OpenAllLevelAdjsacents()
    {
            OpenLevelsAdjacents(levelbuttonsAdjA ,WorldLevels.worldAdjacency1);
            OpenLevelsAdjacents(levelbuttonsAdjB, WorldLevels.worldAdjacency1);
            OpenLevelsAdjacents(levelbuttonsAdjC, WorldLevels.worldAdjacency1);
            OpenLevelsAdjacents(levelbuttonsAdjD, WorldLevels.worldAdjacency1);
            OpenLevelsAdjacents(levelbuttonsAdjE, WorldLevels.worldAdjacency1);
            OpenLevelsAdjacents(levelbuttonsAdjF, WorldLevels.worldAdjacency1);
            OpenLevelsAdjacents(levelbuttonsAdjG, WorldLevels.worldAdjacency1);
            OpenLevelsAdjacents(levelbuttonsAdjH, WorldLevels.worldAdjacency2);
            OpenLevelsAdjacents(levelbuttonsAdjI, WorldLevels.worldAdjacency2);
            OpenLevelsAdjacents(levelbuttonsAdjJ, WorldLevels.worldAdjacency2);
            OpenLevelsAdjacents(levelbuttonsAdjK, WorldLevels.worldAdjacency2);
            OpenLevelsAdjacents(levelbuttonsAdjL, WorldLevels.worldAdjacency2);
            OpenLevelsAdjacents(levelbuttonsAdjM, WorldLevels.worldAdjacency2);
            OpenLevelsAdjacents(levelbuttonsAdjN, WorldLevels.worldAdjacency3);
            OpenLevelsAdjacents(levelbuttonsAdjO, WorldLevels.worldAdjacency3);
            OpenLevelsAdjacents(levelbuttonsAdjP, WorldLevels.worldAdjacency3);
        
    }

    //Abre cada array separadmente para funcao pai 
    private void OpenLevelsAdjacents(Button[] _arrayBtn, WorldLevels _world)
    {
        string pathLetter = _arrayBtn[0].GetComponent<LevelComponent>().letterPath;

        for (int i = 0; i < _arrayBtn.Length; i++)
        {
            var levelcomp = _arrayBtn[i].GetComponent<LevelComponent>();
            //Checagem de ultimo elemento a ser aberto
            if (i == SaveLoadLordaria.GetMaxLevel(pathLetter, _world) - 1 && SaveLoadLordaria.GetCooldownLevel(levelcomp.world, levelcomp.levelnum, levelcomp.letterPath) == null)
            {
                StartCoroutine(UnlockLastLevel(_arrayBtn[i], true));
            }
            else if (i < SaveLoadLordaria.GetMaxLevel(pathLetter, _world))
            {
                _arrayBtn[i].interactable = true;
                var _animator = _arrayBtn[i].GetComponent<Animator>();
                if (_animator.isActiveAndEnabled)
                {
                    _animator.SetBool("special", true);
                }
            }
            else
            {
                _arrayBtn[i].interactable = false;
            }

                           
            if (SaveLoadLordaria.GetCooldownLevel(levelcomp.world, levelcomp.levelnum, levelcomp.letterPath) != null)
            {
                _arrayBtn[i].interactable = false;
                _arrayBtn[i].GetComponent<Animator>().SetBool("special", true);
                _arrayBtn[i].GetComponent<Animator>().SetBool("cooldown", true);
            }
            
        }
        scroll.activeScroll = true;
        scroll.OnUpdateScroll();
    }

    //Gerencia a ultima fase que abrir do mundo especifico, com efeito visual de cadeado aberto
    IEnumerator UnlockLastLevel(Button _lastbutton, bool isSpecial)
    {
        yield return new WaitForSeconds(1);
        _lastbutton.interactable = true;
        _lastbutton.GetComponent<Animator>().SetBool("openanim", true);
        _lastbutton.GetComponent<Animator>().SetBool("special", isSpecial);
        AudioSFX.instance.PlayOpenLevels();
    }
    #endregion

    #region Opcoes de Cheat
    //Funcao botao que abre os niveis jogaveis
    public void OpenLevelsBTN()
    {
        //Abre todos os mundos ate a fase 99
        SaveLoadLordaria.SetMaxLevel(99, WorldLevels.world1);
        SaveLoadLordaria.SetMaxLevel(99, WorldLevels.world2);
        SaveLoadLordaria.SetMaxLevel(99, WorldLevels.world3);

        SaveLoadLordaria.SetMaxLevel(99,"A",WorldLevels.worldAdjacency1);
        SaveLoadLordaria.SetMaxLevel(99, "B", WorldLevels.worldAdjacency1);
        SaveLoadLordaria.SetMaxLevel(99, "C", WorldLevels.worldAdjacency1);
        SaveLoadLordaria.SetMaxLevel(99, "D", WorldLevels.worldAdjacency1);
        SaveLoadLordaria.SetMaxLevel(99, "E", WorldLevels.worldAdjacency1);
        SaveLoadLordaria.SetMaxLevel(99, "F", WorldLevels.worldAdjacency1);                   
        SaveLoadLordaria.SetMaxLevel(99, "G", WorldLevels.worldAdjacency1);

        SaveLoadLordaria.SetMaxLevel(99, "H", WorldLevels.worldAdjacency2);
        SaveLoadLordaria.SetMaxLevel(99, "I", WorldLevels.worldAdjacency2);
        SaveLoadLordaria.SetMaxLevel(99, "J", WorldLevels.worldAdjacency2);
        SaveLoadLordaria.SetMaxLevel(99, "K", WorldLevels.worldAdjacency2);
        SaveLoadLordaria.SetMaxLevel(99, "L", WorldLevels.worldAdjacency2);
        SaveLoadLordaria.SetMaxLevel(99, "M", WorldLevels.worldAdjacency2);

        SaveLoadLordaria.SetMaxLevel(99, "N", WorldLevels.worldAdjacency3);
        SaveLoadLordaria.SetMaxLevel(99, "O", WorldLevels.worldAdjacency3);
        SaveLoadLordaria.SetMaxLevel(99, "P", WorldLevels.worldAdjacency3);
        
            SaveLoadLordaria.SetTutorial("true");
            OpenLevels(true);
            UpdateHUD();
        
    }

    //Cheats
    public void OpenItens()
    {
        SaveLoadLordaria.SetMagicWand(99);
        SaveLoadLordaria.SetPremiumEnergy(999);
        SaveLoadLordaria.SetKey(99);
        SaveLoadLordaria.SetCoins(999999);
        SaveLoadLordaria.SetPearl(999999);
        UpdateHUD();
    }

    public void OpenBuddies()
    {
        for (int i = 1; i <= 5; i++)
        {
            for (int j = 1; j <= 5; j++)
            {
                SaveLoadLordaria.SetMyBuddies(i, j);
                SaveLoadLordaria.SetBuddyLevel("char_" + i + "_" + j, 0);
            }
        }
    }

    public void ResetAPP()
    {
        //Reseta todos valores 
        PlayerPrefs.DeleteAll();
        //Para o som
        AudioController.StopAll();
        //Desloga do FB
        FacebookManager.instance.Logout();
        //Recria a tela toda do jogo
        SceneManager.LoadSceneAsync(Levelsname.CG_Cena.ToString());
    }

    #endregion
    //Pega qual o mundo e a fase atual para passar para a SaveLoad e rodar na fase certa, e passa para a proxima cena
    public void SelectedLevel(WorldLevels _world, int _level, bool _isboss, int _bossnum, string _letterPath, bool _iscooldown, bool _isprized, bool _isEndless)
    {
        AudioController.Stop("lordaria_levelselect_1");

        if (!_isEndless)
        {
            SaveLoadLordaria.SetActualWorldLevel(_level, _world, _letterPath);       //Passa o nivel e o mundo atual
        }

        if (_isboss)
        {
            SaveLoadLordaria.SetBoss(_isboss, _bossnum);                              //Passa se é boss e se é de fim de mundo
        }
        else
        {
            PlayerPrefs.DeleteKey("Lordaria_boss");
            PlayerPrefs.DeleteKey("Lordaria_bosstype");
        }

        SaveLoadLordaria.SetCooldownLevel(_iscooldown);                       //Passa se a fase estará em cooldown
        SaveLoadLordaria.SetIsPrizedLevel(_isprized);                         //Passa se ela ar uma caixaa especial ao final
        SaveLoadLordaria.SetIsEndlessMode(_isEndless);                        //Passa para a partida se ela pe endless ou não

        switch (_world)
        {
            case WorldLevels.world1:
                PlayerPrefs.DeleteKey("Lordaria_levelpathletter");
                break;
            case WorldLevels.world2:
                PlayerPrefs.DeleteKey("Lordaria_levelpathletter");
                break;
            case WorldLevels.world3:
                PlayerPrefs.DeleteKey("Lordaria_levelpathletter");
                break;
            case WorldLevels.world4:
                PlayerPrefs.DeleteKey("Lordaria_levelpathletter");
                break;
            case WorldLevels.world5:
                PlayerPrefs.DeleteKey("Lordaria_levelpathletter");
                break;
            default:
                break;
        }

        //Salva os dados dessa fase para o meu amigo poder visualizar no jogo
        SetLevelWolrdToBD();

    }

    //Cria os GOs para as fotinhas na arvore
    public void SocialMap(string[] _friendsIDs)
    {
        //Verifica se está online
       if (Application.internetReachability != NetworkReachability.NotReachable && FB.IsLoggedIn && !(SupremeTimer.instance.isOffline))
        { 
           StartCoroutine( DatabaseAcess.instance.Consultarjogador(SaveLoadLordaria.GetPlayerID(), PlayerID.p.ToString(), new Action<Progress>(value2 => //Consulta as informações do proprio jogador para mostrar a sua foto
           {
               //Verifica se a fase onde esta essa foto já não tem alguma prefab vinculada
               if (!socialmapprefabs1[int.Parse(value2.leve) - 1].activeSelf)
               {
                   socialmapprefabs1[int.Parse(value2.leve) - 1].SetActive(true);                           //Ativa a proxima foto da fase específica
                   var scm = socialmapprefabs1[int.Parse(value2.leve) - 1].GetComponent<SocialMapComponent>();        //Pega o componente da foto

                   StartCoroutine(LoadPlayerImage(value2.foto,                                              //Carrega a foto escolhida
                       scm.foto, scm.defaultgameobject, scm.deafulImage));                                                 //Recebe o componente da foto                                                  
               }
           })));
            //Pega as informações de cada amigo
            for (int i = 0; i < _friendsIDs.Length; i++)
            {
                StartCoroutine(DatabaseAcess.instance.Consultarjogador(_friendsIDs[i], PlayerID.f.ToString(), new Action<Progress>(value2 =>   //Consulta as informações dos amigos do jogador
                {
                    //Verifica se a fase onde esta essa foto já não tem alguma prefab vinculada
                    if (!socialmapprefabs1[int.Parse(value2.leve) - 1].activeSelf)
                    {
                        socialmapprefabs1[int.Parse(value2.leve) - 1].SetActive(true);                          //Ativa a proxima foto da fase específica
                        var scm = socialmapprefabs1[int.Parse(value2.leve) - 1].GetComponent<SocialMapComponent>();             //Pega o componente da foto

                        StartCoroutine(LoadPlayerImage(value2.foto,                                             //Carrega a foto escolhida
                            scm.foto, scm.defaultgameobject, scm.deafulImage));                                                //Recebe o componente da foto
                        
                    }
                })));
            }

        }
    }

    //Seta no BD qual a fase atual do jogador, para que o mesmo seja refletido na arvore do amigo
    private void SetLevelWolrdToBD()
    {
        //Verifica se esta online para usar funcoes
        if (!SupremeTimer.instance.isOffline && Application.internetReachability != NetworkReachability.NotReachable && SaveLoadLordaria.GetPlayerID() != null)
        {
            fade.WaitDB();                                                  //Ativa a animação de loading

            //Seta o mundo atual
            int _worldNum = int.Parse(SaveLoadLordaria.GetActualWorldLevelW().Substring(SaveLoadLordaria.GetActualWorldLevelW().Length - 1));
            //Verifica se esta na parte 2 dos mundos
            if (SaveLoadLordaria.GetActualWorldLevelW().Length > 7)
            {
                _worldNum += 100;       // concatena 100 na frente para diferenciar das fases primarias
                int _num;
                _num = (char.ToUpper(char.Parse(SaveLoadLordaria.GetActualWorldLetter())) - 64);
                _worldNum += _num;
            }
            //Atualiza as informacoes da fase do mundo atual
            int _worldLevel = 0;
            WorldLevels _actualWorld = (WorldLevels)Enum.Parse(typeof(WorldLevels), SaveLoadLordaria.GetActualWorldLevelW());

            switch (_actualWorld)
            {
                case WorldLevels.world1:
                    _worldLevel = SaveLoadLordaria.GetActualWorldLevel();
                    break;
                case WorldLevels.world2:
                    _worldLevel = SaveLoadLordaria.GetActualWorldLevel() + 21;
                    break;
                case WorldLevels.world3:
                    _worldLevel = SaveLoadLordaria.GetActualWorldLevel() + 38;
                    break;
                case WorldLevels.world4:
                    _worldLevel = SaveLoadLordaria.GetActualWorldLevel();
                    break;
                case WorldLevels.world5:
                    _worldLevel = SaveLoadLordaria.GetActualWorldLevel();
                    break;
                default:
                    _worldLevel = SaveLoadLordaria.GetActualWorldLevel();
                    break;
            }

            //Gera o codigo SHA1 no sitema para enviar como segurança
            string tokenworld = Encripty.CalculateSHA1(_worldNum + SaveLoadLordaria.GetPlayerID() + _worldLevel + DatabaseAcess.instance.sha1atualizarfasejogador);

            StartCoroutine(DatabaseAcess.instance.Atualizarfasejogador(SaveLoadLordaria.GetPlayerID(), _worldLevel, _worldNum,                              //Atualiza a fase do mundo que seta a proxima que o amigo vai conseguir ver 
                tokenworld, new Action<Errors>(value3 =>
                {
                    fade.FadeOut(Levelsname.GamePlay.ToString());       //Passa para a proxima cena
                })));
        }else
        {
            fade.FadeOut(Levelsname.GamePlay.ToString());       //Passa para a proxima cena
        }
    }

    //Corrotina para carregar as imagens de cada jogador
    public IEnumerator LoadPlayerImage(string _url, RawImage _image, GameObject _defaultgameobject, Image _defaultImage)
    {
        WWW www = new WWW(_url);            //Cria o WWW para o link da imagem
        yield return www;

        if(string.IsNullOrEmpty(www.error))
        {
        _image.texture = www.texture;
        } else if(_defaultgameobject != null)
        {
            _defaultgameobject.SetActive(true);                                 //Seta a imagem de placeholder para caso haja alguma falha de conexão
            _defaultImage.sprite = spritesDefault[UnityEngine.Random.Range(0, spritesDefault.Length)];                                  //Reproduz a no imagem com uma cara aleatoria
        }
        

    }
}
