// Stand-in for the Facebook SDK (Facebook.Unity), a sign-in service that is not on this machine and
// is not rebuilt. It holds only the members FBManager calls: a stand-in user logs in with the
// permissions asked for, shares links, and posts and reads scores kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST
    }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface ILoginResult : IResult { }
    public interface IShareResult : IResult { }
    public interface IGraphResult : IResult { }

    class Result : ILoginResult, IShareResult, IGraphResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
        public bool Cancelled { get; set; }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken;
        public string UserId;
        public IEnumerable<string> Permissions;
    }

    public static class FB
    {
        static HideUnityDelegate onHideUnity;
        static Dictionary<string, string> scores = new Dictionary<string, string>();

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        /// <summary>
        /// Stand-in only: a fresh SDK, as at a first launch, with no user and no scores.
        /// </summary>
        public static void Reset()
        {
            IsInitialized = false;
            AccessToken.CurrentAccessToken = null;
            scores.Clear();
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            FB.onHideUnity = onHideUnity;
            IsInitialized = true;
            onInitComplete();
        }

        public static void ActivateApp()
        {
            Console.WriteLine("FB: app activated");
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            onHideUnity?.Invoke(false);
            AccessToken.CurrentAccessToken = new AccessToken { UserId = "stand-in-user", Permissions = permissions.ToList() };
            onHideUnity?.Invoke(true);
            callback(new Result { RawResult = "{\"user_id\":\"stand-in-user\",\"granted_permissions\":\"" + string.Join(",", permissions) + "\"}" });
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            onHideUnity?.Invoke(false);
            onHideUnity?.Invoke(true);
            callback(new Result { RawResult = "{\"shared\":\"" + contentURL + "\",\"title\":\"" + contentTitle + "\"}" });
        }

        /// <summary>
        /// POST keeps the logged-in user's score from formData; GET answers the kept scores. Both
        /// answer an Error when nobody is logged in.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData = null)
        {
            if (!IsLoggedIn)
            {
                callback(new Result { Error = "An active access token must be used to query " + query });
            }
            else if (method == HttpMethod.POST)
            {
                scores[AccessToken.CurrentAccessToken.UserId] = formData["score"];
                callback(new Result { RawResult = "{\"success\":true}" });
            }
            else
            {
                callback(new Result { RawResult = "{\"data\":[" + string.Join(",", scores.Select(score => "{\"score\":" + score.Value + ",\"user\":{\"id\":\"" + score.Key + "\"}}")) + "]}" });
            }
        }
    }
}
