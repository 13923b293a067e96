// Stand-in for the Facebook SDK (Facebook.Unity): log-in, the Graph calls me, me/picture and me/friends, share, app invite, log-out.
// The user and the friends come from a settings file (LORDARIA_FACEBOOK, default facebook.json beside the program).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result);
    public enum HttpMethod { GET, POST }

    public interface ILoginResult { }
    public interface IGraphResult { IDictionary<string, object> ResultDictionary { get; } string Error { get; } }
    public interface IShareResult { bool Cancelled { get; } string Error { get; } string PostId { get; } }
    public interface IAppInviteResult { }

    sealed class Result : ILoginResult, IGraphResult, IShareResult, IAppInviteResult
    {
        public IDictionary<string, object> ResultDictionary { get; set; }
        /// <summary>
        /// Every result here reports no error and is never cancelled, unlike the real SDK, where a
        /// failed or cancelled call sets these.
        /// </summary>
        public bool Cancelled { get { return false; } }
        public string Error { get { return null; } }
        public string PostId { get; set; }
    }

    public sealed class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string TokenString { get; internal set; }
    }

    public static class FB
    {
        static JsonElement user;

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
        {
            string path = Environment.GetEnvironmentVariable("LORDARIA_FACEBOOK");
            if (string.IsNullOrEmpty(path)) path = Path.Combine(AppContext.BaseDirectory, "facebook.json");
            // Init reads the user from this file and calls back at once; the hide delegate and the
            // auth response are not used.
            user = JsonDocument.Parse(File.ReadAllText(path)).RootElement;
            IsInitialized = true;
            Console.WriteLine("Facebook init");
            onInitComplete();
        }

        /// <summary>A new start of the player: the SDK is not initialised and nobody is logged in yet.</summary>
        internal static void Reset() { IsInitialized = false; AccessToken.CurrentAccessToken = null; }

        public static void ActivateApp() { Console.WriteLine("Facebook activate app"); }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            // Log-in always succeeds here, with no dialog, and the permissions asked for are
            // ignored.
            AccessToken.CurrentAccessToken = new AccessToken { TokenString = "token-" + user.GetProperty("id").GetString() };
            Console.WriteLine("Facebook log-in " + user.GetProperty("name").GetString());
            callback(new Result());
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
            Console.WriteLine("Facebook log-out");
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            var answer = new Dictionary<string, object>();
            // No request is sent: the method is ignored, and any query other than these two
            // answers with the user's id and name.
            if (query.StartsWith("me/picture"))
                answer["data"] = new Dictionary<string, object> { { "url", user.GetProperty("picture").GetString() } };
            else if (query.StartsWith("me/friends"))
                answer["data"] = user.GetProperty("friends").EnumerateArray()
                    .Select(f => (object)new Dictionary<string, object> { { "id", f.GetProperty("id").GetString() }, { "name", f.GetProperty("name").GetString() } }).ToList();
            else
            {
                answer["id"] = user.GetProperty("id").GetString();
                answer["name"] = user.GetProperty("name").GetString();
            }
            callback(new Result { ResultDictionary = answer });
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            Console.WriteLine("Facebook share " + contentURL + " \"" + contentTitle + "\" \"" + contentDescription + "\" " + photoURL);
            callback(new Result { PostId = Guid.NewGuid().ToString("N") });
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IAppInviteResult> callback)
            {
                Console.WriteLine("Facebook app invite " + appLinkUrl + " " + previewImageUrl);
                callback(new Result());
            }
        }
    }
}
