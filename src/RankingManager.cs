/*
 * Builds a score ranking list from a remote database. Unless SupremeTimer reports offline, Start
 * triggers StartRank, which picks a Facebook friends ranking (up to 10 rows) or a global ranking
 * (up to 3 rows). Both rankings derive a world number from the saved world strings, query scores
 * through DatabaseAcess and instantiate one prefab row per result, with its photo loaded by
 * LoadPlayerImage. When a query returns null, SetScoreToBD saves a score of 0, registering a blank
 * player first if none is saved, and regenerates the ranking from the save callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RankingManager : MonoBehaviour {

	[Header("UI REFERENCES")]
	public GameObject prefabRanking;
	public Transform rankingTransform;
    public GameObject facebookGroup;
    public Animator rankinganim;

	private Ranking[] ranking;
	/// <summary>
	/// Rows made by GenerateGlobalRank, kept so the next build can destroy them; friends rows are
	/// never added here.
	/// </summary>
	private List<GameObject> rankinggeralcontainer;

    public ScrollCulling scrollcul;
    public bool isPartyRanking;

    public Sprite[] spritesDefault;

	void Start () 
    {
        // A party ranking first fades out the EntryParty found in the scene.
        if(isPartyRanking)
        {
            EntryParty entry = FindObjectOfType<EntryParty>();
            entry.FadeOff();
        }

        if (!SupremeTimer.instance.isOffline)
        {
            StartRank();
        }
	}

    public void StartRank()
    {
        // Facebook mode is chosen by either a live login or the saved Facebook flag. In both
        // branches nothing starts while no player ID is saved.
        if (Facebook.Unity.FB.IsLoggedIn || SaveLoadLordaria.GetFacebook())
        {
            facebookGroup.GetComponent<Animator>().SetBool("faceON", true);
            if (SaveLoadLordaria.GetPlayerID() != null)
            {
                StartCoroutine(GenerateFriendsRanking());
            }
        }
        else
        {
            if (SaveLoadLordaria.GetPlayerID() != null)
            {
                StartCoroutine(GenerateGlobalRank());
            }
        }
    }

    IEnumerator GenerateGlobalRank()
    {
        yield return new WaitForSeconds(.5f);

        Facebookingame _fb = FindObjectOfType<Facebookingame>();
        

        string _passwordSha1 = Encripty.CalculateSHA1("" + DatabaseAcess.instance.sha1cadastrarjogador);

        // World number, worked through: the digit at the end of GetActualWorldLevelW is the base,
        // so a string ending in 3 gives 3. A string longer than 7 characters adds 100 plus the
        // letter's alphabet position (uppercase code minus 64, so A is 1); with letter "b" the
        // result is 3 + 100 + 2 = 105. int.Parse throws if the last character is not a digit.
        int _world = int.Parse(SaveLoadLordaria.GetActualWorldLevelW().Substring(SaveLoadLordaria.GetActualWorldLevelW().Length-1));

        if (SaveLoadLordaria.GetActualWorldLevelW().Length > 7)
        {
            _world += 100;
            int num = char.ToUpper(char.Parse(SaveLoadLordaria.GetActualWorldLetter())) - 64;
            _world += num;
        }

        // Old rows are destroyed before the list is replaced, so repeated rebuilds do not stack
        // rows.
        if (rankinggeralcontainer != null)
        {
            for (int i = 0; i < rankinggeralcontainer.Count; i++)
            {
                Destroy(rankinggeralcontainer[i]);
            }
        }
        rankinggeralcontainer = new List<GameObject>();

        if (SaveLoadLordaria.GetPlayerID() != null)
        {
            // A non-null result is read from DatabaseAcess.instance.rankingInfos, not from value3
            // itself. A null result calls SetScoreToBD, which runs this coroutine again once the
            // save reports success.
            StartCoroutine(DatabaseAcess.instance.Consultarpontuacao(SaveLoadLordaria.GetPlayerID(), SaveLoadLordaria.GetActualWorldLevel(), _world, (value3) =>
            {
                if (value3 != null)
                {
                    print("value3 general");

                    ranking = new Ranking[DatabaseAcess.instance.rankingInfos.Count];

                    int maxRank = DatabaseAcess.instance.rankingInfos.Count;
                    // At most 3 rows are shown: 5 results give maxRank 3, while 2 results keep it
                    // at 2. Since i never exceeds 2, the i <= 3 test always passes and the rows
                    // get positions 1 to 3.
                    if (maxRank >= 3)
                    {
                        maxRank = 3;
                    }

                    for (int i = 0; i < maxRank; i++)
                    {
                        IDictionary<string, object> dict = (IDictionary<string, object>)DatabaseAcess.instance.rankingInfos[i];
                        Ranking rank = new Ranking(dict);

                        GameObject item = Instantiate(prefabRanking, rankingTransform.position, rankingTransform.rotation);
                        RankingComponent rkc = item.GetComponent<RankingComponent>();
                        item.transform.SetParent(rankingTransform, false);
                        StartCoroutine(LoadPlayerImage(rank.foto, rkc.foto, rkc.defaultgameobject, rkc.deafulImage));
                        rkc.score.text = rank.pontos;
                        rkc.position.text = rank.posicao;

                        if (i <= 3)
                        {
                            rkc.rankinganim.SetInteger("pos", i+1);
                        }

                        rankinggeralcontainer.Add(item);
                    }
                }
                else
                {
                    SetScoreToBD();
                }
            }));
        }
        else
        {
            // With no saved player, a blank player is registered first. The score query runs from
            // the registration callback, so it reads the player ID only after registration
            // returns.
            StartCoroutine(DatabaseAcess.instance.Cadastrarjogador("", "", "", "", "", SaveLoadLordaria.GetActualWorldLevel(), _world, _passwordSha1, (Player value) =>
            {
                StartCoroutine(DatabaseAcess.instance.Consultarpontuacao(SaveLoadLordaria.GetPlayerID(), SaveLoadLordaria.GetActualWorldLevel(), _world, (value3) =>
                {
                    if (value3 != null)
                    {
                        ranking = new Ranking[DatabaseAcess.instance.rankingInfos.Count];

                        int maxRank = DatabaseAcess.instance.rankingInfos.Count;
                        if (maxRank >= 3)
                        {
                            maxRank = 3;
                        }

                        for (int i = 0; i < maxRank; i++)
                        {
                            IDictionary<string, object> dict = (IDictionary<string, object>)DatabaseAcess.instance.rankingInfos[i];
                            Ranking rank = new Ranking(dict);

                            GameObject item = Instantiate(prefabRanking, rankingTransform.position, rankingTransform.rotation);
                            RankingComponent rkc = item.GetComponent<RankingComponent>();
                            item.transform.SetParent(rankingTransform, false);
                            StartCoroutine(LoadPlayerImage(rank.foto, rkc.foto, rkc.defaultgameobject, rkc.deafulImage));
                            rkc.score.text = rank.pontos;
                            rkc.position.text = rank.posicao;

                            if (i <= 3)
                            {
                                rkc.rankinganim.SetInteger("pos", i+1);
                            }

                            rankinggeralcontainer.Add(item);
                        }
                    }
                    else
                    {
                        SetScoreToBD();
                    }
                }));
            }));
        }
        // This runs right after the query coroutine starts, not from its callback.
        if (scrollcul != null)
        {
            scrollcul.UpdateChildren();
        }
    }

    /// <summary>
    /// Friends ranking: the same world number and query as the global one, but up to 10 rows. Old
    /// rows are cleared both from the list and by destroying every child of rankingTransform,
    /// because the rows built here are never added to the list.
    /// </summary>
    IEnumerator GenerateFriendsRanking()
    {
        facebookGroup.GetComponent<Animator>().SetBool("faceON", true);

        yield return new WaitForSeconds(.5f);

        if (rankinggeralcontainer != null)
        {
            for (int i = 0; i < rankinggeralcontainer.Count; i++)
            {
                Destroy(rankinggeralcontainer[i]);
            }
        }

        int _world = int.Parse(SaveLoadLordaria.GetActualWorldLevelW().Substring(SaveLoadLordaria.GetActualWorldLevelW().Length - 1));

        if (SaveLoadLordaria.GetActualWorldLevelW().Length > 7)
        {
            _world += 100;
            int num = char.ToUpper(char.Parse(SaveLoadLordaria.GetActualWorldLetter())) - 64;
            _world += num;
        }

        for (int i = 0; i < rankingTransform.childCount; i++)
        {
            Destroy(rankingTransform.GetChild(i).gameObject);
        }

        StartCoroutine(DatabaseAcess.instance.Consultarpontuacao(SaveLoadLordaria.GetPlayerID(), SaveLoadLordaria.GetActualWorldLevel(), _world, (value3) => 
        {
            if (value3 != null)
            {
                ranking = new Ranking[DatabaseAcess.instance.rankingInfos.Count];

                int maxRank = DatabaseAcess.instance.rankingInfos.Count;
                // Cap of 10 rows; for example, 14 results show 10.
                if (maxRank >= 10)
                {
                    maxRank = 10;
                }

                Debug.Log("_quantmax "+ maxRank);

                for (int i = 0; i < maxRank; i++)
                {
                    IDictionary<string, object> dict = (IDictionary<string, object>)DatabaseAcess.instance.rankingInfos[i];
                    Ranking rank = new Ranking(dict);

                    print(rank.nome);

                    GameObject item = Instantiate(prefabRanking, rankingTransform.position, rankingTransform.rotation);
                    RankingComponent rkc = item.GetComponent<RankingComponent>();
                    item.transform.SetParent(rankingTransform, false);
                    StartCoroutine(LoadPlayerImage(rank.foto, rkc.foto, rkc.defaultgameobject, rkc.deafulImage));
                    rkc.score.text = rank.pontos;
                    rkc.position.text = rank.posicao;

                    // The first four rows (i from 0 to 3) get their place animation. From the
                    // fifth row on, a row whose name equals DatabaseAcess.instance.myname gets the
                    // "me" flag instead, so the player's own row inside the top four is not
                    // flagged.
                    if (i <= 3)
                    {
                        rkc.rankinganim.SetInteger("pos", i + 1);
                    }
                    else if (rank.nome == DatabaseAcess.instance.myname)
                    {
                        rkc.rankinganim.SetBool("me", true);
                    }
                }
            }
            else
            {
                SetScoreToBD();
            }
        }));

        if (scrollcul != null)
        {
            scrollcul.UpdateChildren();
        }
    }

    /// <summary>
    /// Writes a score of 0 for the current world. The request hash is the SHA1 of world level,
    /// score, player ID, world number and DatabaseAcess.instance.sha1salvarpontuacao, concatenated
    /// in that order.
    /// </summary>
    void SetScoreToBD()
    {
        int _world = int.Parse(SaveLoadLordaria.GetActualWorldLevelW().Substring(SaveLoadLordaria.GetActualWorldLevelW().Length - 1));

        if (SaveLoadLordaria.GetActualWorldLevelW().Length > 7)
        {
            _world += 100;
            int num = char.ToUpper(char.Parse(SaveLoadLordaria.GetActualWorldLetter())) - 64;
            _world += num;
        }

        int _score = 0;

        // Without a live login, a successful save regenerates the global ranking; with a login, it
        // regenerates the friends ranking. Unlike StartRank, this choice does not consult the
        // saved Facebook flag.
        if (Facebook.Unity.FB.IsLoggedIn == false) //SEM LOGIN -> ESTÁ NO DEVICE ID
        {
            if (SaveLoadLordaria.GetPlayerID() != null)
            {
                string _passwordSha1 = Encripty.CalculateSHA1("" + DatabaseAcess.instance.sha1cadastrarjogador);
                string _hash = Encripty.CalculateSHA1(SaveLoadLordaria.GetActualWorldLevel().ToString() + _score.ToString() + SaveLoadLordaria.GetPlayerID() + _world.ToString() + DatabaseAcess.instance.sha1salvarpontuacao);
                StartCoroutine(DatabaseAcess.instance.Salvarpontuacao(SaveLoadLordaria.GetPlayerID(), SaveLoadLordaria.GetActualWorldLevel(), _world, _score, _hash, (value2) =>
                {
                    if (value2 != null)
                    {
                        StartCoroutine(GenerateGlobalRank());
                    }
                }));
            }
            else//NÃO TINHA CADASTRO, RANKING EMPTY E CADASTRA EM LOUCO
            {
                string _passwordSha1 = Encripty.CalculateSHA1("" + DatabaseAcess.instance.sha1cadastrarjogador);

                StartCoroutine(DatabaseAcess.instance.Cadastrarjogador("", "", "", "", "", SaveLoadLordaria.GetActualWorldLevel(), _world, _passwordSha1, (Player value) =>
                {
                    // The hash is built inside the registration callback, so it includes the
                    // player ID read after registration.
                    string _hash = Encripty.CalculateSHA1(SaveLoadLordaria.GetActualWorldLevel().ToString() + _score.ToString() + SaveLoadLordaria.GetPlayerID() + _world.ToString() + DatabaseAcess.instance.sha1salvarpontuacao);

                    StartCoroutine(DatabaseAcess.instance.Salvarpontuacao(SaveLoadLordaria.GetPlayerID(), SaveLoadLordaria.GetActualWorldLevel(), _world, _score, _hash, (value2) =>
                    {
                        if (value2 != null)
                        {
                            StartCoroutine(GenerateGlobalRank());                          
                        }
                    }));
                }));
            }
        }
        else if (Facebook.Unity.FB.IsLoggedIn == true) //COM LOGIN
        {
            string _hash = Encripty.CalculateSHA1(SaveLoadLordaria.GetActualWorldLevel().ToString() + _score.ToString() + SaveLoadLordaria.GetPlayerID() + _world.ToString() + DatabaseAcess.instance.sha1salvarpontuacao);

            StartCoroutine(DatabaseAcess.instance.Salvarpontuacao(SaveLoadLordaria.GetPlayerID(), SaveLoadLordaria.GetActualWorldLevel(), _world, _score, _hash, (value2) =>
            {
                if (value2 != null)
                {
                    StartCoroutine(GenerateFriendsRanking());
                }
            }));
        }
    }

    /// <summary>
    /// Downloads a photo with the WWW class. On success the texture goes into the RawImage; on any
    /// error the default object is shown with a random sprite from spritesDefault, whose integer
    /// Range excludes the upper bound, giving an index from 0 to Length-1.
    /// </summary>
    public IEnumerator LoadPlayerImage(string _url, RawImage _image, GameObject _defaultgameobject, Image _defaultImage)
    {
        WWW www = new WWW(_url);
        yield return www;
        if (string.IsNullOrEmpty(www.error))//If we dont have an error then proceed
        {
            _image.texture = www.texture;
        }
        else
        {
            _defaultgameobject.SetActive(true);
            _defaultImage.sprite = spritesDefault[UnityEngine.Random.Range(0, spritesDefault.Length)];
        }
    }
}
