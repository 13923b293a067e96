/*
 * Signs a player in through the Facebook SDK and gathers their profile in a chain of callbacks:
 * init, login with read permissions, then three Graph API requests for profile, picture and
 * friends, each started from the previous one's handler. Results build up in the instance fields
 * until OnGetFriends passes token, ID, name, picture URL and friend IDs to the delegate stored by
 * Initialize, so that overload must run first. Any failed step closes the wait display on a
 * Facebookingame object and ends the chain without calling the delegate. It also shares links,
 * sends app invites with a language-dependent image, records analytics design events and pauses
 * game time while the SDK hides the game.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Facebook.Unity;

public delegate void FacebookLoginCallback(string id_token, string userID, string userName, string pictureURL, string[] friendlist);
public class FacebookManager : MonoBehaviour
{
    private static FacebookManager _instance;

    /// <summary>
    /// Lazy singleton: reuses a scene object with this name, adding the component if it lacks one,
    /// or creates a new object marked to survive scene loads; an object found in the scene is not
    /// marked that way here.
    /// </summary>
    public static FacebookManager instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject _go = GameObject.Find("FacebookManager");

                if (_go == null)
                {
                    _go = new GameObject("FacebookManager");
                    DontDestroyOnLoad(_go);
                    _go.AddComponent<FacebookManager>();
                }
                else if (_go.GetComponent<FacebookManager>() == null)
                {
                    _go.AddComponent<FacebookManager>();
                }

                _instance = _go.GetComponent<FacebookManager>();
            }

            return _instance;
        }
    }

    FacebookLoginCallback OnFacebookLoginCompletedCallback;

    string facebookName;
    string facebookID;
    string[] friendsIDs;
    string facebookPictureUrl;
    Uri urlimage;

    /// <summary>
    /// The callback is stored before anything else because OnInitCompleted, reached directly when
    /// the SDK is already initialized, can finish the chain that invokes it.
    /// </summary>
    public void Initialize(FacebookLoginCallback OnLoginCompletedCallback)
    {
        OnFacebookLoginCompletedCallback = OnLoginCompletedCallback;

        if (!FB.IsInitialized)
        {
            FB.Init(OnInitCompleted, OnHideUnity, null);
        }
        else
        {
            FB.ActivateApp();
            // Init is skipped when the SDK is already up, so its completion handler would never
            // fire; it is called by hand to continue the login chain.
            OnInitCompleted();
        }

    }

    void Initialize()
    {
        if (!FB.IsInitialized)
        {
            FB.Init(OnInitCompleted, OnHideUnity, null);
        }
        else
        {
            FB.ActivateApp();
        }
    }
 
    void OnInitCompleted()
    {
        // A session that is already logged in skips the login dialog and goes straight to the
        // profile request.
        if (!FB.IsLoggedIn)
        {
            Login();
        }
        else
        {
            FB.API("me", HttpMethod.GET, OnProfileInfoLoaded);
        }
    }

    public void Login() {
        // user_friends is requested here because the final step queries me/friends.
        var perms = new List<string>() { "public_profile", "email", "user_friends" };
        FB.LogInWithReadPermissions(perms, AuthCallback);
    }

    /// <summary>
    /// Cancelled or failed logins leave FB.IsLoggedIn false, so the wait display is closed and the
    /// completion delegate is never called.
    /// </summary>
    void AuthCallback(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            // AccessToken class will have session details
            AccessToken aToken = AccessToken.CurrentAccessToken;
            FB.API("me", HttpMethod.GET, OnProfileInfoLoaded);

        }
        else
        {
            Facebookingame _eraseWait = GameObject.FindObjectOfType<Facebookingame>();
            _eraseWait.CloseWait();
        }
    }

    void OnProfileInfoLoaded(IGraphResult result)
    {
        if (!String.IsNullOrEmpty(result.Error))
        {
            GameObject.FindObjectOfType<Facebookingame>().CloseWait();
            return;
        }
        IDictionary<string, object> responseProfile = result.ResultDictionary;
        facebookName = responseProfile["name"].ToString();
        facebookID = responseProfile["id"].ToString();
        // redirect=false makes the Graph API answer with JSON whose data holds the picture url,
        // instead of redirecting to the image itself.
        FB.API("me/picture?width=100&height=100&redirect=false", HttpMethod.GET, OnPictureLoaded);

    }

    void OnPictureLoaded(IGraphResult result)
    {
        if (!String.IsNullOrEmpty(result.Error))
        {
            GameObject.FindObjectOfType<Facebookingame>().CloseWait();
            return;
        }
        IDictionary<string, object> responsePicture = result.ResultDictionary;
        // The direct cast throws if data is not a Dictionary<string, object>.
        Dictionary<string, object> dataPicture = (Dictionary<string, object>)responsePicture["data"];
        facebookPictureUrl = dataPicture["url"].ToString();
        FB.API("me/friends", HttpMethod.GET, OnGetFriends);
       
    }
 
    void OnGetFriends(IGraphResult result)
    {
        if (!String.IsNullOrEmpty(result.Error))
        {
            GameObject.FindObjectOfType<Facebookingame>().CloseWait();
            return;
        }
        IDictionary<string, object> responseFriendlist = result.ResultDictionary;
        // The as cast yields null when data is not a List<object>, which falls through to an empty
        // ID array; three friend entries give a three-element array of their id values in the same
        // order.
        List<object> friends = responseFriendlist["data"] as List<object>;
        if (friends != null)
        {
            friendsIDs = new string[friends.Count];
            for (var i = 0; i < friendsIDs.Length; i++)
            {
                var friend = friends[i] as Dictionary<string, object>;
                friendsIDs[i] = friend["id"].ToString();

            }
        }
        else
        {
            friendsIDs = new string[0];
        }

        // Final step of the chain: the current access token's string goes out together with the
        // fields filled by the earlier handlers.
        OnFacebookLoginCompletedCallback(Facebook.Unity.AccessToken.CurrentAccessToken.TokenString, facebookID, facebookName, facebookPictureUrl, friendsIDs);
        

    }
    // SHARE AND INVITE FUNCTIONS

    public void ShareProgress(string _title, string _content)
    {
        // Portuguese players get the Portuguese share image; every other language gets the default
        // one.
        if (SaveLoadLanguage.Load()== Languages.Portuguese)
        {
            urlimage = new Uri("http://www.studio.example/images/facebookimagept.png");
        }

        else
        {
            urlimage = new Uri("http://www.studio.example/images/facebookimage.png");
        }
       
        FB.ShareLink(new Uri("http://www.game.example/"), _title, _content , urlimage, ShareCallback);
    }

    public void ShareProgress()
    {
        FB.ShareLink(new Uri("http://www.game.example/"), "INSIRA UM TITULO AQUI" , "CONTEÚDO", new Uri("http://www.studio.example/images/facebookimage.png"), ShareCallback);
    }

    void ShareCallback(IShareResult result) {
        // Only a share that was not cancelled, has no error and returns a non-empty post ID is
        // counted as a "socialFacebook:Share" design event with value 1.
        if (result.Cancelled || !String.IsNullOrEmpty(result.Error))
        {
           

        }
        else if (!String.IsNullOrEmpty(result.PostId))
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("socialFacebook:");
            stringBuilder.Append("Share");
            string design = stringBuilder.ToString();
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent(design, 1);

        }
    }

    void AppInviteCallback(IAppInviteResult _result) {

    }

    public void InviteFriends()
    {
        if (SaveLoadLanguage.Load() == Languages.Portuguese)
        {
            urlimage = new Uri("http://www.studio.example/images/facebookimagept.png");
        }

        else
        {
            urlimage = new Uri("http://www.studio.example/images/facebookimage.png");
        }

        Uri appLink = new Uri("https://fb.me/YOUR_APP_LINK_ID");
        // The invite event is logged right after the request is started, not from
        // AppInviteCallback, so it counts attempts whatever their outcome.
        FB.Mobile.AppInvite(appLink, urlimage, AppInviteCallback );
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("socialFacebook:");
        stringBuilder.Append("Invite");
        string design = stringBuilder.ToString();
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(design, 1);
    }


    public void OpenFacebookPageForLikes(string _url)
    {
        _url = "YOUR_FACEBOOK_PAGE_ID";
        Application.OpenURL("http://facebook.com/" + _url);
            
    }
    /// <summary>
    /// The SDK calls this with false when its own UI covers the game; a timeScale of 0 freezes
    /// scaled time until it is called again with true.
    /// </summary>
    void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            // Pause the game - we will need to hide
            Time.timeScale = 0;

        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

    public void Logout()
    {
        // The saved preference key is removed before the SDK session is logged out.
        PlayerPrefs.DeleteKey("Lordaria_facebook");
        FB.LogOut();
    }

    void Update()
    {
        
    }
    
}
