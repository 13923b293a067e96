/*
 * A buddy in a list. Its data comes from the buddy tables: name, the portraits of its three forms
 * (from Resources), colours, the levels of its second and third forms, and its power (the group,
 * the first number of its id: 1 dolphin, 2 crab, 3 octopus, 4 shark, 5 jellyfish). From the list
 * it joins the party and opens its evolution; it shows its evolution timer and effects.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class Buddies : MonoBehaviour {

	public string buddieID;
	public string buddyname;
	public int powerupID;
	public int buddylife;
	public int poweruptimes;
	public int buddyevolutionNextLevel;
	public int firstevolutionlevel, secondevolutionlevel;
	public bool hasmorecolors;
	//Lista da prisao: mostra o amigo que ainda nao e do jogador
	public bool buddyscroll;

	[Header("Looks")]
	public float clamp, grayIntensity, maskRange;
	public Color colorbuddy, colorbuddy2;
	public string urlimage1, urlimage2, urlimage3;
	public string urlimask1, urlimask2, urlimask3;
	public string urlmaterial;
	public Sprite loadedimage;
	public Material loadedmaterial;
	public Texture2D mask;

	[Header("List entry")]
	public GradientImage charimage;
	public Slider buddytimerslider;
	public Animator buddyanim;

	void Start () {
		if (!string.IsNullOrEmpty (buddieID)) StartBuddie ();
	}

	public void StartBuddie () {
		Google2u.LordariaAtributosRow row = Google2u.LordariaAtributos.Instance.GetRow (buddieID);
		buddyname = row._Name;
		powerupID = int.Parse (buddieID.Split ('_') [1]);
		urlimage1 = row._ImageUrl1; urlimage2 = row._ImageUrl2; urlimage3 = row._ImageUrl3;
		urlimask1 = row._MaskUrl1; urlimask2 = row._MaskUrl2; urlimask3 = row._MaskUrl3;
		urlmaterial = row._MaterialUrl;
		clamp = float.Parse (row._Clamp);
		grayIntensity = float.Parse (row._GrayIntensity);
		maskRange = float.Parse (row._MaskRange);
		colorbuddy = HexToColor (row._ColorBuddy);
		colorbuddy2 = HexToColor (row._Color2Buddy);
		hasmorecolors = row._Color2Buddy != "FFFFFFFF";
		firstevolutionlevel = int.Parse (row._Evolution_1);
		secondevolutionlevel = int.Parse (row._Evolution_2);

		int level = SaveLoadLordaria.GetBuddyLevel (buddieID);
		buddyevolutionNextLevel = level + 1;
		loadedmaterial = Resources.Load<Material> ("Characters/" + urlmaterial);
		loadedimage = Resources.Load<Sprite> ("Characters/" + Form (level, urlimage1, urlimage2, urlimage3));
		mask = Resources.Load<Texture2D> ("Characters/" + Form (level, urlimask1, urlimask2, urlimask3));

		bool owned = SaveLoadLordaria.GetMyBuddies (buddieID);
		charimage.gameObject.SetActive (owned || buddyscroll);
		ONBuddyEvolution (level, charimage);
		charimage.grayScale = !owned;
		CheckEvolution ();
	}

	string Form (int _level, string _first, string _second, string _third) {
		return _level >= secondevolutionlevel ? _third : _level >= firstevolutionlevel ? _second : _first;
	}

	static Color32 HexToColor (string _hex) {
		byte[] rgba = new byte[4];
		for (int i = 0; i < 4; i++) rgba [i] = byte.Parse (_hex.Substring (2 * i, 2), NumberStyles.HexNumber);
		return new Color32 (rgba [0], rgba [1], rgba [2], rgba [3]);
	}

	//Pinta a forma do amigo naquele nivel
	public void ONBuddyEvolution (int _level, GradientImage _image) {
		_image.sprite = Resources.Load<Sprite> ("Characters/" + Form (_level, urlimage1, urlimage2, urlimage3));
		_image.mask = Resources.Load<Texture2D> ("Characters/" + Form (_level, urlimask1, urlimask2, urlimask3));
		_image.material = loadedmaterial;
		_image.m_Clamp = clamp;
		_image.m_grayIntensity = grayIntensity;
		_image.m_maskRange = maskRange;
		_image.color = colorbuddy;
		_image.color2 = colorbuddy2;
		_image.grayScale = false;
	}

	//Pinta a forma de um nivel alvo, em cinza se ainda nao alcancado
	public void ONBuddyEvolution (int _level, int _targetlevel, GradientImage _image) {
		ONBuddyEvolution (_targetlevel, _image);
		_image.grayScale = _targetlevel > _level;
	}

	//Mostra o tempo de evolucao enquanto o amigo evolui
	public void CheckEvolution () {
		buddytimerslider.gameObject.SetActive (SaveLoadLordaria.GetBuddyEvolutionTimer (buddieID) != null);
	}

	//A evolucao acabou
	public void EvolutionFX () {
		PlayerPrefs.DeleteKey ("Lordaria_evolution_" + buddieID);
		buddyanim.SetTrigger ("evolve");
		StartBuddie ();
		if (!SaveLoadLordaria.GetTutorialTriggered (20)) {
			TanksManager tanksmanager = FindObjectOfType<TanksManager> ();
			if (tanksmanager != null) tanksmanager.TutorialBuddiePart3 ();
		}
	}

	//Da lista para a festa
	public void ActiveBuddie () {
		FindObjectOfType<Party> ().EntryParty (this);
		gameObject.SetActive (false);
	}

	public void PopupEvolution () {
		FindObjectOfType<BuddieEvolution> ().ReceiveBuddieInfo (this);
	}
}
