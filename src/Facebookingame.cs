/*
 * Drives a scene's Facebook buttons, sharing, inviting and login, and links the Facebook account
 * to the game's server record. When FacebookManager reports a completed login,
 * OnFacebookLoginCompleted stores the name and friend IDs on DatabaseAcess. It then picks a server
 * path from the locally saved player ID and Facebook flag: update an existing player, sync friends
 * only, or register a new player. Each path syncs the friend list and refreshes the level map, the
 * Facebook buttons, the wait popup and the ranking panel.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Facebook;
using Facebook.Unity;
using UnityEngine.SocialPlatforms;
using System;
using Facebook.MiniJSON;

public class Facebookingame : MonoBehaviour {

	/// <summary>
	/// When true, a completed login calls LevelManager.SocialMap and toggles facebookON and
	/// facebookOFF, which needs a LevelManager in the scene.
	/// </summary>
	public bool isLevelselect;

	private Ranking[] ranking;
	public GameObject facebookON;
	public GameObject facebookOFF;

	public GameObject popupwait;

	public string fbname;

	void Start()
	{
		// Does nothing offline. When the player is logged out but the saved Facebook flag is set,
		// login restarts automatically behind the wait popup.
		if (Application.internetReachability != NetworkReachability.NotReachable && (!SupremeTimer.instance.isOffline)) {
			if (FB.IsLoggedIn) {
				if(facebookON!=null)
				{
					facebookON.SetActive(true);
					facebookOFF.SetActive(false);
				}
			} else {
				if (SaveLoadLordaria.GetFacebook ()) {
					if(popupwait!=null)
					{
						popupwait.SetActive (true);
					}
					FacebookManager.instance.Initialize (OnFacebookLoginCompleted);
				}
				if(facebookON!=null)
				{
					facebookON.SetActive(false);
					facebookOFF.SetActive(true);
				}
			}
		}
	}

	public void RankingControl(){
		if (FB.IsLoggedIn) {
			Share ();
		} else {
			LoginWithFacebook ();
		}
	}

	public void CloseWait(){
		if(popupwait!=null)
		{
			popupwait.SetActive (false);
		}
	}

	public void Share ()
	{
		// The message is a localized row, the current GameManager score and a second row, joined
		// by spaces; with a score of 1200 the number sits between the two rows.
		LanguageManager language = new LanguageManager ();
		GameManager _game = GameObject.FindObjectOfType<GameManager>();

		FacebookManager.instance.ShareProgress ("Lordaria",language.GetRow("facebook_share1")._TEXT+ " "+ _game.score.ToString()+" "+language.GetRow("facebook_share2")._TEXT);
	}

	public void Invite(){
		FacebookManager.instance.InviteFriends ();
	}

	/// <summary>
	/// Works as a toggle: it logs in when logged out and logs out otherwise. The analytics design
	/// event is sent when login starts, not when it succeeds.
	/// </summary>
	public void LoginWithFacebook ()
	{
		if (!FB.IsLoggedIn) {
			if (popupwait != null) {
				popupwait.SetActive (true);
			}
			FacebookManager.instance.Initialize (OnFacebookLoginCompleted);
			StringBuilder str = new StringBuilder ();
			str.Append ("socialPlataform:");
			str.Append ("Facebook");

			string designEvent = str.ToString ();
			GameAnalyticsSDK.GameAnalytics.NewDesignEvent (designEvent, 1);

		} else {
			FacebookManager.instance.Logout ();
			if(facebookON!=null)
			{
				facebookON.SetActive(false);
				facebookOFF.SetActive(true);
			}
		}
	}

	void OnFacebookLoginCompleted (string accessToken, string facebookID, string facebookName, string facebookPictureURL, string[] _friendsIDs)
	{

		print ("facebookID "+ facebookID);
		print ("facebookName "+ facebookName);
		print ("facebookPictureURL "+ facebookPictureURL);

		DatabaseAcess.instance.myname = facebookName;

		DatabaseAcess.instance.friendsID = _friendsIDs;


		// Packs the saved position into one number: the last character of GetActualWorldLevelW as
		// a digit, which throws if it is not a digit. For strings longer than 7 characters it adds
		// 100 plus the letter's alphabet position, so digit 3 with letter 'b' gives 3 + 100 + 2 =
		// 105.
		int _worldlvl = int.Parse(SaveLoadLordaria.GetActualWorldLevelW().Substring(SaveLoadLordaria.GetActualWorldLevelW().Length -1));
		if(SaveLoadLordaria.GetActualWorldLevelW().Length>7)
		{
			_worldlvl = _worldlvl +100;
			int worldletter = char.ToUpper(char.Parse( SaveLoadLordaria.GetActualWorldLetter())) - 64;
			_worldlvl = _worldlvl+worldletter;
		}

		// The player has a saved ID but no Facebook link yet, so the existing record gets the
		// Facebook data first and the friends are synced after.
		if (SaveLoadLordaria.GetPlayerID () != null && (!SaveLoadLordaria.GetFacebook ())) {
			string _atualizardadosjogador = Encripty.CalculateSHA1(facebookName+SaveLoadLordaria.GetPlayerID()+facebookPictureURL+""+DatabaseAcess.instance.sha1cadastrarjogador);

			StartCoroutine(DatabaseAcess.instance.Atualizardadosjogador(SaveLoadLordaria.GetPlayerID(),facebookName,facebookID,facebookPictureURL,"","",_atualizardadosjogador,(value)=>{
				// Set inside the callback whatever the result, including null after a timeout.
				SaveLoadLordaria.SetFacebook("true");

				string friendsString = "";

				for(int i=0; i<_friendsIDs.Length; i++)
				{
					friendsString = friendsString + _friendsIDs[i]+";";
				}

				// Removes the trailing separator: ["11","22"] becomes "11;22;" and then "11;22",
				// while an empty array stays an empty string.
				string _fitrim = friendsString.Length > 0 ? friendsString.Substring(0,friendsString.Length-1) : friendsString;


				string _sinio = Encripty.CalculateSHA1(_fitrim + DatabaseAcess.instance.sha1sync+ SaveLoadLordaria.GetPlayerID());


				StartCoroutine(DatabaseAcess.instance.Sincronizaramigos(SaveLoadLordaria.GetPlayerID(),_fitrim,_sinio,(value2)=>{

					if(isLevelselect){
						LevelManager _acess = GameObject.FindObjectOfType<LevelManager>();
						_acess.SocialMap(_friendsIDs);
						if (FB.IsLoggedIn) {
							if(facebookON!=null)
							{
								facebookON.SetActive(true);
								facebookOFF.SetActive(false);
							}
						} else {
							if(facebookON!=null)
							{
								facebookON.SetActive(false);
								facebookOFF.SetActive(true);
							}
						}
					}
					if(popupwait!=null)
					{
						popupwait.SetActive (false);
					}

					RankingManager _rank = GameObject.FindObjectOfType<RankingManager>();
					if(_rank!=null)
					{
						_rank.StartRank();
					}
				}));
			}));
		}else if(SaveLoadLordaria.GetFacebook ()){
			// Already linked, so the profile update is skipped and only the friends are synced.
			string friendsString = "";

			for(int i=0; i<_friendsIDs.Length; i++)
			{
				friendsString = friendsString + _friendsIDs[i]+";";
			}

			string _fitrim = friendsString.Length > 0 ? friendsString.Substring(0,friendsString.Length-1) : friendsString;


			string _sinio = Encripty.CalculateSHA1(_fitrim + DatabaseAcess.instance.sha1sync+ SaveLoadLordaria.GetPlayerID());


			StartCoroutine(DatabaseAcess.instance.Sincronizaramigos(SaveLoadLordaria.GetPlayerID(),_fitrim,_sinio,(value2)=>{

				if(isLevelselect){
					LevelManager _acess = GameObject.FindObjectOfType<LevelManager>();
					_acess.SocialMap(_friendsIDs);
					if (FB.IsLoggedIn) {
						if(facebookON!=null)
						{
							facebookON.SetActive(true);
							facebookOFF.SetActive(false);
						}
					} else {
						if(facebookON!=null)
						{
							facebookON.SetActive(false);
							facebookOFF.SetActive(true);
						}
					}
				}
				if(popupwait!=null)
				{
					popupwait.SetActive (false);
				}

				RankingManager _rank = GameObject.FindObjectOfType<RankingManager>();
				if(_rank!=null)
				{
					_rank.StartRank();
				}
			}));
		}else{
		// No saved player ID, so a new player is registered; leve comes from the saved level and
		// mund from the number computed above.
		string _cadastrarjogador = Encripty.CalculateSHA1(facebookPictureURL+facebookID+""+facebookName+DatabaseAcess.instance.sha1cadastrarjogador);
			// Runs on success and also on timeout or transport failure, when player is null; the
			// Facebook flag is set in both cases.
			StartCoroutine(DatabaseAcess.instance.Cadastrarjogador(facebookName,facebookID,facebookPictureURL,"","",SaveLoadLordaria.GetActualWorldLevel (),_worldlvl,_cadastrarjogador,(player)=>{
				SaveLoadLordaria.SetFacebook("true");

				string friendsString = "";

				for(int i=0; i<_friendsIDs.Length; i++)
				{
					friendsString = friendsString + _friendsIDs[i]+";";
				}

				string _fitrim = friendsString.Length > 0 ? friendsString.Substring(0,friendsString.Length-1) : friendsString;


				string _sinio = Encripty.CalculateSHA1(_fitrim + DatabaseAcess.instance.sha1sync+ SaveLoadLordaria.GetPlayerID());


				// Not chained: the UI refresh below runs without waiting for the friend sync.
				StartCoroutine(DatabaseAcess.instance.Sincronizaramigos(SaveLoadLordaria.GetPlayerID(),_fitrim,_sinio,(value2)=>{
					
				}));

				if(isLevelselect){
					LevelManager _acess = GameObject.FindObjectOfType<LevelManager>();
					_acess.SocialMap(_friendsIDs);
					if (FB.IsLoggedIn) {
						if(facebookON!=null)
						{
							facebookON.SetActive(true);
							facebookOFF.SetActive(false);
						}
					} else {
						if(facebookON!=null)
						{
							facebookON.SetActive(false);
							facebookOFF.SetActive(true);
						}
					}
				}
				if(popupwait!=null)
				{
					popupwait.SetActive (false);
				}

				RankingManager _rank = GameObject.FindObjectOfType<RankingManager>();
				if(_rank!=null)
				{
					_rank.StartRank();
				}
			}));
		}
	}
}
