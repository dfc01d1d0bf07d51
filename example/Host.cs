// The host: a stand-in for Unity's event system and screen, for the start and the tests.
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// What a player does and sees: taps a button by its name (a path with '/' where names repeat),
/// presses and holds a button, and reads the screen. Shared by the start and the tests.
/// </summary>
public static class Host
{
    /// <summary>Simulated seconds run after each line, enough for the game's own waits.</summary>
    public const float settle = 5f;

    /// <summary>A fresh world, with the prefs of a file or none, that loads the first scene on
    /// its first frame.</summary>
    public static void Start(string prefsFile = null)
    {
        Engine.Reset();
        PlayerPrefs.Open(prefsFile);
        Scenes.Register();
        SceneManager.LoadScene("intro");
    }

    /// <summary>A line is a button's name, or "hold NAME SECONDS"; false when nothing takes it.</summary>
    public static bool Do(string line)
    {
        string[] words = line.Trim().Split(' ');
        bool done = words.Length == 3 && words[0] == "hold"
            ? Hold(words[1], float.Parse(words[2], CultureInfo.InvariantCulture))
            : Tap(line.Trim());
        Engine.Run(settle);
        return done;
    }

    /// <summary>Reaches only an active button that is enabled and whose image takes clicks.</summary>
    public static bool Tap(string name)
    {
        GameObject go = GameObject.Find(name);
        Button button = go?.GetComponent<Button>();
        Image image = go?.GetComponent<Image>();
        if (button == null || !button.enabled || (image != null && (!image.enabled || !image.raycastTarget))) return false;
        button.onClick.Invoke();
        return true;
    }

    public static bool Hold(string name, float seconds)
    {
        EventTrigger trigger = GameObject.Find(name)?.GetComponent<EventTrigger>();
        if (trigger == null) return false;
        trigger.pointerDown();
        Engine.Run(seconds);
        trigger.pointerUp();
        return true;
    }

    /// <summary>The scene's name, then a line an object: its text, its image (sprite, colour,
    /// fill, hidden), a tile shown open, and the clip that its source plays.</summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder("== " + SceneManager.GetActiveScene().name + "\n");
        foreach (Object found in Object.FindObjectsOfType(typeof(Component)))
        {
            Component c = (Component) found;
            string part = c switch
            {
                Text text when text.enabled => " \"" + text.text.Replace("\n", "\\n") + "\"",
                Image image => " [" + image.sprite?.name + "]" + (image.color != Color.white ? " " + image.color : "")
                    + (image.fillAmount < 1 ? " " + (int) (image.fillAmount * 100) + "%" : "") + (image.enabled ? "" : " hidden"),
                Animator animator when animator.GetBool("is_active") => " open",
                AudioSource source when source.isPlaying => " plays " + source.clip?.name,
                _ => null
            };
            if (part != null) screen.Append(c.gameObject.name).Append(':').Append(part).Append('\n');
        }
        return screen.ToString();
    }
}
