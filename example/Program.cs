// The start: builds the scene, then takes a player's clicks from standard input, one a line, and
// shows after each what the player would see. A click names a public method of ButtonController,
// QuizController or FBManager, with its argument where it takes one; "wait N" runs N seconds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene();
        Console.WriteLine(screen(scene));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            try
            {
                click(scene, line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                // Like Unity's console: the error is shown and the game goes on.
                Exception cause = e.InnerException ?? e;
                Console.WriteLine(cause.GetType().Name + ": " + cause.Message);
            }
            Console.WriteLine(screen(scene));
        }
    }

    static void click(Scene scene, string[] words)
    {
        if (words.Length == 0)
        {
            return;
        }
        foreach (object target in new object[] { scene.buttons, scene.quiz, scene.fb, scene })
        {
            MethodInfo method = target.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method != null)
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (words.Length <= parameters.Length)
                {
                    Console.WriteLine("Missing argument: " + words[0] + " takes " + parameters[0].ParameterType.Name);
                    return;
                }
                method.Invoke(target, parameters.Select((parameter, i) => Convert.ChangeType(words[i + 1], parameter.ParameterType, CultureInfo.InvariantCulture)).ToArray());
                return;
            }
        }
        Console.WriteLine("Unknown command: " + words[0]);
    }

    static string screen(Scene scene)
    {
        List<string> lines = scene.components.OfType<Text>().Where(text => text.text != "").Select(text => "  " + text.gameObject.name + ": " + text.text).ToList();
        lines.Add("  photo: " + scene.quiz.photoImage.sprite?.name + " | answer images shown: " + string.Join(" ", Enumerable.Range(0, 4).Where(i => scene.quiz.answersButtons[i].gameObject.GetComponent<Image>().enabled)));
        lines.Add("  music icon: " + scene.buttons.musicIconStateImage.sprite?.name + " | muted: " + scene.data.audioS.mute);
        lines.AddRange(scene.components.OfType<Animator>().Where(animator => animator.trueFlags.Any()).Select(animator => "  " + animator.gameObject.name + " animator: " + string.Join(", ", animator.trueFlags)));
        lines.Add("  promo: " + string.Join(", ", scene.buttons.crossPromoButtons.Where(button => button.activeInHierarchy).Select(button => button.name + " in " + button.transform.parent?.gameObject.name)));
        return string.Join("\n", lines);
    }
}
