/*
 * Connects the game to the Facebook SDK. At Start it initializes or reactivates the SDK, and it
 * logs in again automatically once a first login has succeeded. It also shares a score link, posts
 * a score and fetches app scores. The score used for both share and post is
 * QuizController.Instance.currentQuestionIndex. A successful login sets loggedFirstTime to 1 in
 * DataStorage and saves, which is the value later Starts check.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

public class FBManager : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        activateApp();
        // loggedFirstTime is 1 only after an earlier successful login saved it, so first-time
        // players get no login prompt here.
        if (DataStorage.Instance.loggedFirstTime == 1)
        {
            FBLogin();
        }
    }

    void activateApp()
    {
        if (!FB.IsInitialized) 
        {
            // onInitComplete activates the app once the SDK is ready; onHideUnity pauses the game
            // while the SDK hides it.
            FB.Init(onInitComplete, onHideUnity);
        }
        else
        {
            FB.ActivateApp();
        }
    }

    void onInitComplete()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            Debug.Log("Facebook nie zostal zainicjowany!");
        }
    }

    void onHideUnity(bool isUnityShown)
    {
        if (!isUnityShown)
        {
            // A Time.timeScale of 0 freezes time-based updates while the SDK UI covers the game;
            // it goes back to 1 when the game is shown again.
            Time.timeScale = 0.0f;
        }
        else
        {
            Time.timeScale = 1.0f;
        }
    }

    public void FBLogin()
    {
        List<string> permissions = new List<string>();
        permissions.Add("public_profile");
        permissions.Add("email");
        permissions.Add("user_friends");
        // Asks for three read permissions; the outcome arrives in authorizationCallback.
        FB.LogInWithReadPermissions(permissions, authorizationCallback);
    }


    void authorizationCallback(ILoginResult result)
    {

        // On success, the user ID and each granted permission are logged, then loggedFirstTime is
        // saved so the next launch logs in from Start.
        if (FB.IsLoggedIn)
        {
            AccessToken accessToken = AccessToken.CurrentAccessToken;
            Debug.Log("User ID to " + accessToken.UserId);
            foreach(string _perm in accessToken.Permissions)
            {
                Debug.Log("Uprawnienie: "+_perm);
            }
            Debug.Log("Logowanie powiodło sie!");
            DataStorage.Instance.loggedFirstTime = 1;
            DataStorage.Instance.saveData();
        }
        else
        {
            Debug.Log("Logowanie nie powiodło się!");
        }
    }

    public void shareScoreOnFB()
    {
        activateApp();
        shareScore(QuizController.Instance.currentQuestionIndex);
    }

    public void shareScore(int _scoreToShare)
    {
        // Without a login the share is not queued. The call only starts a login, and the player
        // has to share again afterwards.
        if (!FB.IsLoggedIn)
        {
            FBLogin();
        }
        else
        {
            // Shares a fixed link with a Polish title carrying the score, a fixed description and
            // a fixed image; the result goes to shareScoreCallback.
            FB.ShareLink(new System.Uri("https://store.example/apps/details?id=com.example.YouTube_Challenge"),"Wyzwanie YouTube! Mój wynik: " + _scoreToShare,"Zagraj i sprawdź swoją wiedzę na temat polskich YouTuberów", new System.Uri("https://files.example/share/quiz-image"), shareScoreCallback);
        }
    }

    void shareScoreCallback(IShareResult result)
    {
        // Success means neither cancelled nor errored. A cancel is reported before any error is
        // checked.
        if (result.Cancelled == false && result.Error == null)
        {
            Debug.Log("Udostepniono z powodzeniem!" + result.RawResult);
        }
        else if (result.Cancelled == true)
        {
            Debug.Log("Anulowano!");
        }
        else if (result.Error != null)
        {
            Debug.Log(result.Error);
        }
    }

    public void sendHightScoreToTable()
    {
        // The score is sent as a string in a form field named score.
        var dataOfScore = new Dictionary<string, string>() { { "score", "" + QuizController.Instance.currentQuestionIndex } };
        FB.API("me/scores", HttpMethod.POST, sendScoreCallback, dataOfScore);
    }

    void sendScoreCallback(IGraphResult result)
    {
        // Failed posts are not logged.
        if (result.Error == null)
        {
            Debug.Log("Punkty wyslane poprawnie");
        }
    }

    public void getScoreListFromFB()
    {
        FB.API("/app/scores?fields=score", HttpMethod.GET, getScoreListCallback);
    }

    void getScoreListCallback(IGraphResult result)
    {
        // Only logs the raw response; nothing is parsed or shown.
        Debug.Log("Wyniki " + result.RawResult);
    }

}
