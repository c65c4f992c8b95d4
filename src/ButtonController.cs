/*
 * Drives the menu buttons. It toggles the credits, scoreboard and help panels through bool
 * parameters on one Animator, mutes music, opens store links and places two randomly chosen
 * cross-promo buttons. Panel and music state live on the shared DataStorage instance rather than
 * here, so other scripts see the same flags. Instance is set in Awake so that DataStorage.Start
 * can call setMusicIconBasedOnState before this component's own Start has run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ButtonController : MonoBehaviour
{
    [Header("Instances")]
    public static ButtonController Instance;
    public DataStorage data;

    [Header("Objects")]
    public Image musicIconStateImage;
    public GameObject leftCrossHolder;
    public GameObject rightCrossHolder;

    public Text totalSubText;
    public Text rightAnswersText;
    public Text wrongAnswersText;
    public Text highscoreText;

    [Header("Variables")]
    public Sprite musicOnIcon;
    public Sprite musicOffIcon;
    [Header("Animators")]
    public Animator mainAnimator;
    public GameObject[] crossPromoButtons = new GameObject[4];
    /// <summary>
    /// The int passed to openGameLink indexes this array, so each button must pass the position of
    /// its own store link.
    /// </summary>
    public string[] linkToGame = new string[4] {"https://store.example/apps/details?id=com.example.Domino", "https://store.example/apps/details?id=com.example.ColorBrain_MemoryChallenge", "https://store.example/apps/details?id=com.example.CasualQuizChallenge",""};


    void Awake()
    {
        Instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // DataStorage.Instance is set in that component's Awake, and every Awake runs before any
        // Start.
        data = DataStorage.Instance;
        setCrossPromoButtonsOnRightPositions();
        // Both panels start closed, so the first openCredits or openScoreboardMenu call opens
        // rather than closes.
        data.areCreditsOpen = false;
        data.isScoreboardMenuOpen = false;
    }

    /// <summary>
    /// Toggles credits. Closing also calls changeCrossPromoIconsAnimation(false). Opening while the
    /// scoreboard is open swaps the two animator bools and both flags in one step, so both panels
    /// are never flagged open together.
    /// </summary>
    public void openCredits()
    {
        if (data.areCreditsOpen == true)
        {
            mainAnimator.SetBool("openCredits", false);
            QuizController.Instance.changeCrossPromoIconsAnimation(false);
            data.areCreditsOpen = false;
        }
        else if (data.isScoreboardMenuOpen == true)
        {
            mainAnimator.SetBool("openScoreboard", false);
            mainAnimator.SetBool("openCredits", true);
            data.areCreditsOpen = true;
            data.isScoreboardMenuOpen = false;
        }
        else
        {
            mainAnimator.SetBool("openCredits", true);
            data.areCreditsOpen = true;
        }

    }

    public void changeMusicState()
    {
        // canPlayMusicInt mirrors the bool as 1 or 0 because that int is what saveData writes to
        // PlayerPrefs; this method does not save by itself.
        data.canPlayMusic = !data.canPlayMusic;
        if(data.canPlayMusic == true)
        {
            data.canPlayMusicInt = 1;
        }
        else
        {
            data.canPlayMusicInt = 0;
        }
        setMusicIconBasedOnState();
        data.playMusic();
    }

    public void setMusicIconBasedOnState()
    {
        // Re-fetched here because DataStorage.loadData calls this during DataStorage.Start, before
        // this component's Start has assigned data.
        data = DataStorage.Instance;
        if (data.canPlayMusic == true)
        {
            musicIconStateImage.sprite = musicOnIcon;
        }
        else
        {
            musicIconStateImage.sprite = musicOffIcon;
        }
    }

    
    public void openGameLink(int _indexOfGame)
    {
        // An index outside linkToGame throws IndexOutOfRangeException.
        Application.OpenURL(linkToGame[_indexOfGame]);
    }

    /// <summary>
    /// Random.Range with ints excludes its upper bound, so with four buttons both picks come from
    /// 0, 1 and 2. The loop covers the same range, showing the two picks and hiding the rest, so
    /// the last array entry is not touched by it. The first pick goes under the left holder and the
    /// second under the right.
    /// </summary>
    public void setCrossPromoButtonsOnRightPositions()
    {
        int _firstButtonIndex = UnityEngine.Random.Range(0, crossPromoButtons.Length-1);
        
        int _secondButtonIndex = UnityEngine.Random.Range(0, crossPromoButtons.Length-1);
        // Redraws until the second index differs, so one button is never placed in both holders.
        while(_secondButtonIndex == _firstButtonIndex)
        {
            _secondButtonIndex = UnityEngine.Random.Range(0, crossPromoButtons.Length-1);
        }

        for(int i =0; i<crossPromoButtons.Length-1; i++)
        {
            if(i == _firstButtonIndex || i==_secondButtonIndex)
            {
                crossPromoButtons[i].SetActive(true);
            }
            else
            {
                crossPromoButtons[i].SetActive(false);
            }
        }

        // With worldPositionStays false the button keeps its local layout values, and the
        // anchoredPosition reset below then centres it at (0, 0) in its holder.
        crossPromoButtons[_firstButtonIndex].transform.SetParent(leftCrossHolder.transform, false);
        crossPromoButtons[_secondButtonIndex].transform.SetParent(rightCrossHolder.transform, false);

        Vector2 _newPosition = new Vector2(0, 0);
        crossPromoButtons[_firstButtonIndex].GetComponent<RectTransform>().anchoredPosition = _newPosition;
        crossPromoButtons[_secondButtonIndex].GetComponent<RectTransform>().anchoredPosition = _newPosition;
    }

    public void openScoreboardMenu()
    {
        if(data.isScoreboardMenuOpen == true)
        {
            mainAnimator.SetBool("openScoreboard", false);
            // Invoke finds the method by its string name, so renaming showCrossIcons silently
            // drops this call. The icons return 1.5 s after the close starts.
            Invoke("showCrossIcons", 1.5f);
            data.isScoreboardMenuOpen = false;
        }
        else
        {
            mainAnimator.SetBool("openScoreboard", true);
            // A close within the last 1.5 s must not bring the promo icons back over it.
            CancelInvoke("showCrossIcons");
            data.isScoreboardMenuOpen = true;
            QuizController.Instance.changeCrossPromoIconsAnimation(true);
            // Texts are refreshed on every open, so the counters show DataStorage's values at that
            // moment.
            setScoreboardMenuTexts();
        }
    }

    void setScoreboardMenuTexts()
    {
        totalSubText.text = "Łącznie pozyskanych widzów: "+data.totalSubsCount;
        rightAnswersText.text = "Suma poprawnych odpowiedzi: "+data.rightAnswersCount;
        wrongAnswersText.text = "Suma błędnych odpowiedzi: "+data.wrongAnswersCount;
        highscoreText.text = "Najlepszy wynik: "+data.highscore;
    }

    /// <summary>
    /// While help is active, QuizController.timeScale is halved to 0.5, and the next call restores
    /// 1.0. isUsingHelp keeps the animator bool and the speed in step.
    /// </summary>
    public void useHelp()
    {
        if (data.isUsingHelp == false)
        {
            mainAnimator.SetBool("useHelp", true);
            QuizController.Instance.timeScale = 0.5f;
            data.isUsingHelp = true;
        }
        else
        {
            mainAnimator.SetBool("useHelp", false);
            QuizController.Instance.timeScale = 1.0f;
            data.isUsingHelp = false;
        }
    }

    /// <summary>
    /// Target of the delayed Invoke in openScoreboardMenu; being public, a UI event can also call
    /// it directly.
    /// </summary>
    public void showCrossIcons()
    {
        QuizController.Instance.changeCrossPromoIconsAnimation(false);
    }
}
