// The start does Unity's part for the game's scripts and no more: this builds the scene from the
// real components as the inspector would wire them, and runs the engine stand-in's player loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public DataStorage data;
    public ButtonController buttons;
    public QuizController quiz;
    public FBManager fb;
    public Animator mainAnimator;
    public List<Component> components = new List<Component>();

    /// <summary>
    /// Loads a new scene in place of the old one, then runs Awake and Start on it.
    /// </summary>
    public Scene()
    {
        PlayerLoop.LoadScene();
        GameObject main = new GameObject("main");
        // Unity starts scripts in no set order; here FBManager starts before the DataStorage it reads.
        fb = main.AddComponent<FBManager>();
        data = main.AddComponent<DataStorage>();
        buttons = main.AddComponent<ButtonController>();
        quiz = main.AddComponent<QuizController>();
        main.AddComponent<AdController>();
        mainAnimator = buttons.mainAnimator = main.AddComponent<Animator>();
        components.Add(mainAnimator);
        data.audioS = main.AddComponent<AudioSource>();
        data.clips = new AudioClip[] { new AudioClip { name = "music" } };

        quiz.helpMonitsAnimator = ui<Animator>("help");
        quiz.timerText = ui<Text>("timer");
        quiz.subsInfoText = ui<Text>("viewers");
        quiz.questionText = ui<Text>("question");
        quiz.photoImage = ui<Image>("photo");
        quiz.scoreText = ui<Text>("finish score");
        quiz.bestScoreText = ui<Text>("finish best score");
        quiz.newSubsText = ui<Text>("finish new viewers");
        quiz.subsCountText = ui<Text>("finish viewers count");
        buttons.totalSubText = ui<Text>("scoreboard total");
        buttons.rightAnswersText = ui<Text>("scoreboard right");
        buttons.wrongAnswersText = ui<Text>("scoreboard wrong");
        buttons.highscoreText = ui<Text>("scoreboard best");
        buttons.musicIconStateImage = ui<Image>("music icon");
        buttons.musicOnIcon = new Sprite { name = "music on" };
        buttons.musicOffIcon = new Sprite { name = "music off" };
        for (int i = 0; i < 4; i++)
        {
            quiz.buttonsAnimators[i] = ui<Animator>("answer button " + i);
            quiz.answersButtons[i] = quiz.buttonsAnimators[i].gameObject.AddComponent<Button>();
            quiz.buttonsAnimators[i].gameObject.AddComponent<Image>();
            quiz.answersTexts[i] = ui<Text>("answer " + i);
            quiz.answersTexts[i].gameObject.transform.SetParent(quiz.buttonsAnimators[i].gameObject.transform, false);
        }

        buttons.leftCrossHolder = ui<RectTransform>("left holder").gameObject;
        buttons.rightCrossHolder = ui<RectTransform>("right holder").gameObject;
        for (int i = 0; i < 4; i++)
        {
            quiz.crossPromoAnimator[i] = ui<Animator>("promo " + i);
            buttons.crossPromoButtons[i] = quiz.crossPromoAnimator[i].gameObject;
        }
        // The fourth promo button has no store link.
        buttons.crossPromoButtons[3].SetActive(false);

        foreach (FieldInfo photos in typeof(QuizController).GetFields().Where(field => field.Name.EndsWith("Photos")))
        {
            photos.SetValue(quiz, Enumerable.Range(0, 3).Select(i => new Sprite { name = photos.Name + "[" + i + "]" }).ToArray());
        }

        PlayerLoop.Start();
    }

    T ui<T>(string name) where T : Component, new()
    {
        GameObject uiObject = new GameObject(name);
        uiObject.AddComponent<RectTransform>();
        T component = uiObject.GetComponent<T>() ?? uiObject.AddComponent<T>();
        components.Add(component);
        return component;
    }

    /// <summary>
    /// Runs the given seconds of frames. It first stands in for the animation event at the end of
    /// the goToNext transition, which calls continueToNextQuestion.
    /// </summary>
    public void wait(float seconds)
    {
        if (mainAnimator.GetBool("goToNext"))
        {
            quiz.continueToNextQuestion();
        }
        PlayerLoop.Run(seconds);
    }
}
