/*
 * Loads seven integer values from PlayerPrefs at Start and turns the stored music flag into a
 * bool. It then mutes the AudioSource to match and updates the music icon through
 * ButtonController. saveData writes the same keys back. Other scripts read and change the public
 * fields directly between a load and a save.
 */
using UnityEngine;

/// <summary>
/// Holds the persisted stats and settings and drives music muting. Instance is set in Awake for
/// other scripts' Start.
/// </summary>
// Starts before the other scripts, so the saved values are loaded before FBManager.Start reads them.
[DefaultExecutionOrder(-1)]
public class DataStorage : MonoBehaviour
{
    [Header("Variables")]
    public int subscriptionsEarned;
    public int canPlayMusicInt;
    public int totalSubsCount;
    public int rightAnswersCount;
    public int wrongAnswersCount;
    public int highscore;
    public bool canPlayMusic, areCreditsOpen, isScoreboardMenuOpen,isUsingHelp;
    public int musicIterator;
    public int loggedFirstTime;
    [Header("Instances")]
    public static DataStorage Instance;
    
    public ButtonController buttonContr;
    [Header("Music")]
    public AudioSource audioS;
    public AudioClip[] clips;


    void Awake()
    {
        Instance = this;
    }
    void Start()
    {
        // ButtonController.Instance is set in its Awake, so it is available once any Start runs;
        // loadData needs it to update the icon.
        buttonContr = ButtonController.Instance;
        loadData();
        setAudioClip();
    }

    public void setAudioClip()
    {
        // Only the first clip is ever assigned here.
        audioS.clip = clips[0];
    }

    public void saveData()
    {
        PlayerPrefs.SetInt("subscriptionsEarned", subscriptionsEarned);
        PlayerPrefs.SetInt("canPlayMusicInt", canPlayMusicInt);
        PlayerPrefs.SetInt("totalSubsCount", totalSubsCount);
        PlayerPrefs.SetInt("rightAnswersCount", rightAnswersCount);
        PlayerPrefs.SetInt("wrongAnswersCount", wrongAnswersCount);
        PlayerPrefs.SetInt("highscore", highscore);
        PlayerPrefs.SetInt("loggedFirstTime", loggedFirstTime);
        // Save flushes the values to storage. Key strings must match those in loadData exactly, or
        // those values come back as their defaults.
        PlayerPrefs.Save();
    }

    public void loadData()
    {
        subscriptionsEarned = PlayerPrefs.GetInt("subscriptionsEarned", 0);
        // A default of 1 turns music on for a first launch; every other value starts at 0.
        canPlayMusicInt = PlayerPrefs.GetInt("canPlayMusicInt", 1);
        totalSubsCount = PlayerPrefs.GetInt("totalSubsCount", 0);
        rightAnswersCount = PlayerPrefs.GetInt("rightAnswersCount", 0);
        wrongAnswersCount = PlayerPrefs.GetInt("wrongAnswersCount", 0);
        highscore = PlayerPrefs.GetInt("highscore", 0);
        loggedFirstTime = PlayerPrefs.GetInt("loggedFirstTime", 0);
        
        changeIntToBool();
    }

    void changeIntToBool()
    {
        // Only a stored 0 means off; any other value counts as on.
        if(canPlayMusicInt == 0)
        {
            canPlayMusic = false;
        }
        else
        {
            canPlayMusic = true;
        }
        buttonContr.setMusicIconBasedOnState();
        playMusic();
    }
    public void playMusic()
    {
        // Only the mute flag changes; whether the source is playing is left as it is.
        audioS.mute = !canPlayMusic;
    }

}
