// One test a job of the game, each through the example's scene and player loop, calling the
// handler that the button calls, then the rules and error paths those jobs rest on.
using System;
using System.IO;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test touches static state: PlayerPrefs, FB, PlayerLoop and Console.Out. So parallel runs
/// are turned off for the assembly, and the constructor resets that state. xUnit builds a new
/// instance for each test, so each test also gets its own log.
/// </summary>
public class GameTests
{
    /// <summary>
    /// One player-loop frame, 1/64 s. Because it is a power of two, sums such as 15 - frame or 13 -
    /// frame stay exact in float, so the timer asserts can use plain equality.
    /// </summary>
    const float frame = PlayerLoop.frameTime;
    /// <summary>
    /// Collects everything written to the console, where the stub SDKs, Debug.Log and
    /// Application.OpenURL print. Tests assert on this text.
    /// </summary>
    StringWriter log = new StringWriter();

    /// <summary>
    /// Each test starts as a first launch would: no saved values and a fresh SDK.
    /// </summary>
    public GameTests()
    {
        // Clears only the in-memory values. PlayerPrefs.txt is not reread in this process, so
        // values saved by an earlier test cannot leak in; the next Save overwrites the file.
        PlayerPrefs.DeleteAll();
        // Without this, a token left by an earlier test would keep FB.IsLoggedIn true, and the
        // login and score tests would not start from a first launch.
        FB.Reset();
        Console.SetOut(log);
    }

    /// <summary>
    /// The Scene constructor already runs Awake and Start. One frame of wait then runs Update once,
    /// so the timer starts at maxTime minus one frame.
    /// </summary>
    static Scene started()
    {
        Scene scene = new Scene();
        scene.quiz.startNewGame();
        scene.wait(frame);
        return scene;
    }

    /// <summary>
    /// Picks an index next to the correct one, wrapping round: correct 3 gives 0. It is always in
    /// 0..3 and never equals correctAnswerIndex.
    /// </summary>
    static int wrongAnswer(Scene scene)
    {
        return (scene.quiz.correctAnswerIndex + 1) % 4;
    }

    /// <summary>
    /// After each right answer, wait(frame) stands in for the goToNext animation event. Scene.wait
    /// calls continueToNextQuestion before running the frame, so each pass shows the next question.
    /// </summary>
    static void answerRightTwice(Scene scene)
    {
        for (int i = 0; i < 2; i++)
        {
            scene.quiz.answer(scene.quiz.correctAnswerIndex);
            scene.wait(frame);
        }
    }

    /// <summary>
    /// Sets the viewer count before a Scene is built, so the game starts with that many viewers to
    /// spend on help.
    /// </summary>
    static void setViewers(int viewers)
    {
        PlayerPrefs.SetInt("subscriptionsEarned", viewers);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves values that a launch reads: a best score, music off and an earlier login.
    /// </summary>
    [Fact]
    public void launchLoadsSavedStatsMusicPromoAndLogin()
    {
        PlayerPrefs.SetInt("highscore", 7);
        PlayerPrefs.SetInt("canPlayMusicInt", 0);
        PlayerPrefs.SetInt("loggedFirstTime", 1);
        PlayerPrefs.Save();
        Scene scene = new Scene();

        Assert.Equal(7, scene.data.highscore);
        Assert.True(scene.data.audioS.mute);
        Assert.Equal(scene.buttons.musicOffIcon, scene.buttons.musicIconStateImage.sprite);
        // The parents of the promo buttons that are shown. Promo 3 is switched off by the Scene,
        // so the test expects two, one under each holder.
        GameObject[] holders = scene.buttons.crossPromoButtons.Where(button => button.activeInHierarchy).Select(button => button.transform.parent.gameObject).ToArray();
        Assert.Equal(2, holders.Length);
        Assert.Contains(scene.buttons.leftCrossHolder, holders);
        Assert.Contains(scene.buttons.rightCrossHolder, holders);
        Assert.True(FB.IsInitialized);
        Assert.Contains("FB: app activated", log.ToString());
        // loggedFirstTime = 1 makes the launch log in on its own.
        Assert.True(FB.IsLoggedIn);

        PlayerPrefs.SetInt("loggedFirstTime", 0);
        // Needed so the token from the first scene does not make the next assert pass by itself.
        FB.Reset();
        new Scene();
        Assert.False(FB.IsLoggedIn);
    }

    [Fact]
    public void newGameShowsAQuestionWithItsFourAnswers()
    {
        Scene scene = started();
        Question question = scene.quiz.randomizedQuestions[0];

        Assert.Equal(question.question, scene.quiz.questionText.text);
        Assert.Contains(scene.quiz.photoImage.sprite, question.questionImages);
        // Both sides are sorted, so the check does not depend on the shuffled order of the answer
        // buttons.
        Assert.Equal(question.badAnswers.Append(question.goodAnswer).OrderBy(a => a), scene.quiz.answersTexts.Select(text => text.text).OrderBy(a => a));
        Assert.Equal(question.goodAnswer, scene.quiz.answersTexts[scene.quiz.correctAnswerIndex].text);
        Assert.Equal("00:15", scene.quiz.timerText.text);
    }

    [Fact]
    public void rightAnswersAreSavedAndEachLeadsToTheNextQuestion()
    {
        Scene scene = started();
        // Keeps the shuffled order so each shown question can be checked against the expected one.
        Question[] order = scene.quiz.randomizedQuestions;
        for (int i = 0; i < 2; i++)
        {
            Assert.Equal(order[i].question, scene.quiz.questionText.text);
            scene.quiz.answer(scene.quiz.correctAnswerIndex);
            Assert.True(scene.mainAnimator.GetBool("goToNext"));
            scene.wait(frame);
        }
        Assert.Equal(order[2].question, scene.quiz.questionText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("rightAnswersCount", 0));

        // Sixteen seconds outlasts the 15 s timer, so time runs out and the finish texts show the
        // score of 2.
        scene.wait(16);
        Assert.Equal("2 poprawnych odpowiedzi!", scene.quiz.scoreText.text);
        Assert.Equal("Najlepszy wynik: 2", scene.quiz.bestScoreText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("highscore", 0));
    }

    [Fact]
    public void wrongAnswerFinishesTheGameAndPaysOutTheScore()
    {
        Scene scene = started();
        scene.quiz.answer(wrongAnswer(scene));
        Assert.Equal("0 poprawnych odpowiedzi!", scene.quiz.scoreText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("wrongAnswersCount", 0));
        // The score shows at once, but the finishGame flag is expected only after a second of
        // play.
        Assert.False(scene.mainAnimator.GetBool("finishGame"));
        scene.wait(1);
        Assert.True(scene.mainAnimator.GetBool("finishGame"));

        scene.quiz.startNewGame();
        // A new game must clear the correct and wrong marks left on the answer buttons.
        Assert.DoesNotContain(scene.quiz.buttonsAnimators, animator => animator.GetBool("wrong") || animator.GetBool("correct"));
        answerRightTwice(scene);
        scene.quiz.answer(wrongAnswer(scene));
        Assert.Equal("1 poprawnych odpowiedzi!", scene.quiz.scoreText.text);
        Assert.Equal("Najlepszy wynik: 1", scene.quiz.bestScoreText.text);
        Assert.Equal("2", scene.quiz.subsCountText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("subscriptionsEarned", 0));
        Assert.Equal(2, PlayerPrefs.GetInt("totalSubsCount", 0));
        // Waiting after the finish must not add the viewers a second time: the total stays at 2.
        scene.wait(16);
        Assert.Equal(2, PlayerPrefs.GetInt("totalSubsCount", 0));
    }

    [Fact]
    public void timeoutClosesHelpDialogsAndFinishesTheGame()
    {
        Scene scene = started();
        // Opens the 50/50 dialog so the test can check that a timeout closes it.
        scene.quiz.fifthyFifthyHelp(true);
        scene.wait(16);

        Assert.Equal("00:00", scene.quiz.timerText.text);
        Assert.Equal("0 poprawnych odpowiedzi!", scene.quiz.scoreText.text);
        Assert.False(scene.quiz.helpMonitsAnimator.GetBool("help5050"));
        Assert.False(scene.quiz.helpMonitsAnimator.GetBool("fade"));
        Assert.True(scene.mainAnimator.GetBool("finishGame"));
    }

    [Fact]
    public void helpSlowsTheTimerToHalfSpeedUntilTurnedOff()
    {
        Scene scene = started();
        scene.buttons.useHelp();
        scene.wait(2);
        // While help is open the timer is expected to stay at 15 - frame over two seconds. Once
        // help is off, two seconds take it to 13 - frame.
        Assert.Equal(15 - frame, scene.quiz.timer);
        scene.buttons.useHelp();
        scene.wait(2);
        Assert.Equal(13 - frame, scene.quiz.timer);
    }

    [Fact]
    public void fiftyFiftyHidesTwoWrongAnswersForTwentyViewers()
    {
        // 25 viewers: the 50/50 help takes 20, which leaves 5, too few for a second use.
        setViewers(25);
        Scene scene = started();
        scene.buttons.useHelp();
        scene.quiz.fifthyFifthyHelp(true);
        scene.quiz.continueToFifthyFifthyFromHelp();

        // A hidden answer is one whose Image is disabled. Two must be hidden, and the correct
        // answer must never be one of them.
        int[] hidden = Enumerable.Range(0, 4).Where(i => !scene.quiz.answersButtons[i].gameObject.GetComponent<UnityEngine.UI.Image>().enabled).ToArray();
        Assert.Equal(2, hidden.Length);
        Assert.DoesNotContain(scene.quiz.correctAnswerIndex, hidden);
        Assert.Equal(5, PlayerPrefs.GetInt("subscriptionsEarned", 0));
        scene.wait(1);
        Assert.False(scene.mainAnimator.GetBool("useHelp"));
        Assert.Equal(1, scene.quiz.timeScale);

        // With 5 viewers left, the test expects the no-viewers notice and no change to the count.
        scene.quiz.continueToFifthyFifthyFromHelp();
        Assert.True(scene.quiz.helpMonitsAnimator.GetBool("noSubs5050"));
        Assert.Equal(5, scene.data.subscriptionsEarned);
    }

    [Fact]
    public void skipShowsANewQuestionWithFullTimeForThirtyViewers()
    {
        // 35 viewers: the skip takes 30 and leaves 5. A second skip is refused and keeps question
        // 1.
        setViewers(35);
        Scene scene = started();
        scene.quiz.continueToNextQuestionFromHelp();
        Assert.Equal(scene.quiz.randomizedQuestions[1].question, scene.quiz.questionText.text);
        Assert.Equal(scene.quiz.maxTime, scene.quiz.timer);
        Assert.Equal(5, PlayerPrefs.GetInt("subscriptionsEarned", 0));

        scene.quiz.continueToNextQuestionFromHelp();
        Assert.True(scene.quiz.helpMonitsAnimator.GetBool("noSubsNext"));
        Assert.Equal(scene.quiz.randomizedQuestions[1].question, scene.quiz.questionText.text);
        Assert.Equal(5, scene.data.subscriptionsEarned);
    }

    [Fact]
    public void moreTimeAddsTenSecondsForTenViewers()
    {
        // 15 viewers: one extra-time help takes 10. The second try with 5 left changes neither the
        // timer nor the saved count.
        setViewers(15);
        Scene scene = started();
        scene.quiz.addMoreTimeHelp();
        Assert.Equal(26 - frame, scene.quiz.timer);
        Assert.Equal("5", scene.quiz.subsInfoText.text);

        scene.quiz.addMoreTimeHelp();
        Assert.True(scene.quiz.helpMonitsAnimator.GetBool("noSubsTime"));
        Assert.Equal(26 - frame, scene.quiz.timer);
        Assert.Equal(5, PlayerPrefs.GetInt("subscriptionsEarned", 0));
    }

    [Fact]
    public void playAgainStartsANewGameOneSecondLater()
    {
        Scene scene = started();
        answerRightTwice(scene);
        scene.quiz.answer(wrongAnswer(scene));
        scene.wait(1);
        Assert.Equal("1 poprawnych odpowiedzi!", scene.quiz.scoreText.text);

        // playAgain is expected to hold for one second, after which a fresh game starts at
        // question 0 with full time and no answer marks.
        scene.quiz.playOnceAgain();
        Assert.True(scene.mainAnimator.GetBool("playAgain"));
        scene.wait(1);
        Assert.False(scene.mainAnimator.GetBool("playAgain"));
        Assert.False(scene.mainAnimator.GetBool("finishGame"));
        Assert.Equal(0, scene.quiz.currentQuestionIndex);
        Assert.Equal(scene.quiz.randomizedQuestions[0].question, scene.quiz.questionText.text);
        Assert.Equal(scene.quiz.maxTime, scene.quiz.timer);
        Assert.DoesNotContain(scene.quiz.buttonsAnimators, animator => animator.GetBool("wrong") || animator.GetBool("correct"));
    }

    [Fact]
    public void backToMenuClearsTheGameFlagsAndHidesTheBanner()
    {
        Scene scene = started();
        scene.quiz.answer(wrongAnswer(scene));
        scene.wait(1);
        scene.quiz.goBackToMenu();

        // Going back to the menu must leave goToMenu as the only flag set on the main animator.
        Assert.Equal(new[] { "goToMenu" }, scene.mainAnimator.trueFlags);
        Assert.Contains("Ad banner hidden", log.ToString());
    }

    [Fact]
    public void scoreboardShowsSavedTotalsAndBringsPromoBackOnClose()
    {
        // These totals are set before the Scene is built, so the scoreboard shows them at launch.
        PlayerPrefs.SetInt("totalSubsCount", 40);
        PlayerPrefs.SetInt("rightAnswersCount", 12);
        PlayerPrefs.SetInt("wrongAnswersCount", 3);
        PlayerPrefs.SetInt("highscore", 9);
        Scene scene = new Scene();
        scene.buttons.openScoreboardMenu();

        Assert.Equal("Łącznie pozyskanych widzów: 40", scene.buttons.totalSubText.text);
        Assert.Equal("Suma poprawnych odpowiedzi: 12", scene.buttons.rightAnswersText.text);
        Assert.Equal("Suma błędnych odpowiedzi: 3", scene.buttons.wrongAnswersText.text);
        Assert.Equal("Najlepszy wynik: 9", scene.buttons.highscoreText.text);
        Animator shownPromo = scene.quiz.crossPromoAnimator.First(animator => animator.gameObject.activeInHierarchy);
        Assert.True(shownPromo.GetBool("fade"));

        // A second call closes the scoreboard. The shown promo keeps fading for one second and has
        // stopped by 1.5 s.
        scene.buttons.openScoreboardMenu();
        Assert.False(scene.mainAnimator.GetBool("openScoreboard"));
        scene.wait(1);
        Assert.True(shownPromo.GetBool("fade"));
        scene.wait(0.5f);
        Assert.False(shownPromo.GetBool("fade"));
    }

    [Fact]
    public void creditsOpenCloseAndSwapTheScoreboardOut()
    {
        Scene scene = new Scene();
        scene.buttons.openCredits();
        Assert.True(scene.mainAnimator.GetBool("openCredits"));
        scene.buttons.openCredits();
        Assert.False(scene.mainAnimator.GetBool("openCredits"));

        scene.buttons.openScoreboardMenu();
        // Opening credits while the scoreboard is open must leave openCredits as the only flag
        // set.
        scene.buttons.openCredits();
        Assert.Equal(new[] { "openCredits" }, scene.mainAnimator.trueFlags);
    }

    [Fact]
    public void musicToggleIsKeptForTheNextLaunchAfterASave()
    {
        Scene scene = new Scene();
        Assert.False(scene.data.audioS.mute);
        scene.buttons.changeMusicState();
        Assert.True(scene.data.audioS.mute);
        Assert.Equal(scene.buttons.musicOffIcon, scene.buttons.musicIconStateImage.sprite);
        // Music off must survive to the next launch once saveData has run. The second Scene reads
        // it back, shows the off state and can switch it on.
        scene.data.saveData();

        scene = new Scene();
        Assert.True(scene.data.audioS.mute);
        scene.buttons.changeMusicState();
        Assert.False(scene.data.audioS.mute);
        Assert.Equal(scene.buttons.musicOnIcon, scene.buttons.musicIconStateImage.sprite);
    }

    [Fact]
    public void promoLinkOpensTheStoreLinkOfItsIndex()
    {
        Scene scene = new Scene();
        // The stub Application.OpenURL prints the link, so the log shows which store link was
        // opened.
        scene.buttons.openGameLink(1);
        Assert.Contains("OpenURL: " + scene.buttons.linkToGame[1], log.ToString());
    }

    [Fact]
    public void facebookLoginGrantsThePermissionsAndIsSaved()
    {
        Scene scene = new Scene();
        scene.fb.FBLogin();
        Assert.Equal(new[] { "public_profile", "email", "user_friends" }, AccessToken.CurrentAccessToken.Permissions);
        Assert.Equal(1, PlayerPrefs.GetInt("loggedFirstTime", 0));
        // The stub SDK hides and then shows the game around login. Time.timeScale must be back at
        // 1 afterwards.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void shareLogsInFirstThenSharesTheLink()
    {
        Scene scene = new Scene();
        // With nobody logged in, the first share only logs in. The success message appears only
        // after the second call.
        scene.fb.shareScoreOnFB();
        Assert.True(FB.IsLoggedIn);
        Assert.DoesNotContain("Udostepniono", log.ToString());

        scene.fb.shareScoreOnFB();
        Assert.Contains("Udostepniono z powodzeniem!", log.ToString());
    }

    [Fact]
    public void postedScoreIsInTheTableOnlyWhenLoggedIn()
    {
        Scene scene = started();
        scene.quiz.answer(scene.quiz.correctAnswerIndex);
        // This send comes before login, so the stub API answers with an error and keeps nothing,
        // and the table read after login is empty.
        scene.fb.sendHightScoreToTable();
        scene.fb.FBLogin();
        scene.fb.getScoreListFromFB();
        Assert.Contains("Wyniki {\"data\":[]}", log.ToString());

        // Once logged in, the score of one right answer is kept and shows up as score 1 in the
        // table.
        scene.fb.sendHightScoreToTable();
        Assert.Contains("Punkty wyslane poprawnie", log.ToString());
        scene.fb.getScoreListFromFB();
        Assert.Contains("\"score\":1,", log.ToString());
    }
}
