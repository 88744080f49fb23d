/*
 * Turns typed lines into engine actions and the live scene into text. Start registers
 * GameScene.Build as scene 0, loads it and runs 1.5 seconds of frames. Command then finds a
 * control by name among active objects, invokes it inside Engine.Safely, and runs a quarter second
 * of frames before Screen renders the result. Both the lookup and the rendering walk objects depth
 * first from the roots and skip inactive subtrees whole, so hidden pages offer nothing to click.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: loads the scene, runs frames, takes typed commands and prints the
/// screen.
/// </summary>
public static class Host
{
    /// <summary>Loads the scene as build index 0 and runs until the loading page has passed.</summary>
    public static void Start()
    {
        Engine.RegisterScene(0, GameScene.Build);
        SceneManager.LoadScene(0);
        Engine.Run(1.5f);
    }

    /// <summary>click NAME [N], set NAME VALUE or wait SECONDS; answers with the screen.</summary>
    public static string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float number = 0;
        if (words.Length == 0) return "";
        if (words[0] == "click" && words.Length >= 2 && words.Length <= 3)
        {
            int n = 1;
            // A third word that is not an integer yields no button. Otherwise the Nth interactable
            // match is taken, and an N of 0 or less skips nothing, so it acts as 1.
            Button button = words.Length == 3 && !int.TryParse(words[2], out n) ? null
                : Active().Select(go => go.GetComponent<Button>())
                    .Where(b => b != null && b.interactable && b.name == words[1]).Skip(n - 1).FirstOrDefault();
            if (button == null) return "no active button " + string.Join(" ", words.Skip(1)) + "\n";
            Engine.Safely(button.onClick.Invoke);
            // The quarter second of frames lets Start, Update, coroutines and end-of-frame
            // destroys react to the click before the screen is read.
            Engine.Run(0.25f);
        }
        else if (words[0] == "set" && words.Length == 3 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
        {
            Scrollbar bar = Active().Select(go => go.GetComponent<Scrollbar>()).FirstOrDefault(s => s != null && s.name == words[1]);
            if (bar == null) return "no active scrollbar " + words[1] + "\n";
            Engine.Safely(() => bar.value = number);
            Engine.Run(0.25f);
        }
        else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
        {
            // A wait of zero or less runs no frame.
            Engine.Run(number);
        }
        else
        {
            return "unknown command: " + line + " (click NAME [N], set NAME VALUE, wait SECONDS, quit)\n";
        }
        return Screen();
    }

    /// <summary>Active pages, texts, buttons, images and scrollbars, then the music and the sound.</summary>
    public static string Screen()
    {
        var screen = new StringBuilder();
        foreach (GameObject go in Active())
        {
            Text text = go.GetComponent<Text>();
            Button button = go.GetComponent<Button>();
            Image image = go.GetComponent<Image>();
            Scrollbar bar = go.GetComponent<Scrollbar>();
            if (go.GetComponent<Page>() != null) screen.AppendLine("== " + go.name);
            // Empty texts are left out and line breaks become " / ", so each element prints on one
            // line.
            if (text != null && text.text != "") screen.AppendLine("  " + go.name + ": " + text.text.Replace("\n", " / "));
            if (button != null) screen.AppendLine("  [" + go.name + (button.interactable ? "]" : " off]"));
            if (image != null && image.sprite != null) screen.AppendLine("  " + go.name + " <" + image.sprite.name + ">");
            if (bar != null) screen.AppendLine("  " + go.name + " = " + bar.value.ToString(CultureInfo.InvariantCulture));
        }
        screen.AppendLine("  music " + Audio(GameSystem.Instance.BGInstance.AS) + ", sound " + Audio(GameSystem.Instance.SEInstance.AS));
        return screen.ToString();
    }

    static string Audio(AudioSource source)
    {
        // A stopped source prints none instead of its clip name; the volume is printed either way.
        return (source.isPlaying ? source.clip.name : "none") + " volume " + source.volume.ToString(CultureInfo.InvariantCulture);
    }

    static IEnumerable<GameObject> Active()
    {
        return Engine.Roots.SelectMany(Active);
    }

    static IEnumerable<GameObject> Active(GameObject go)
    {
        // An inactive object hides its whole subtree, as activeInHierarchy would. Otherwise the
        // object comes first, then its children in transform order.
        if (!go.activeSelf) return Enumerable.Empty<GameObject>();
        return new[] { go }.Concat(go.transform.Cast<Transform>().SelectMany(child => Active(child.gameObject)));
    }
}
