// The engine's part that a device and the physics do: typed commands become touches, trigger
// entries, clicks and frames. Each command but "state" runs one frame, then prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Run snapshots State before and after Do and prints only what differs, unless Do returns its own
/// text. Do advances the game by calling Engine.RunFrame only after the command itself has
/// succeeded.
/// </summary>
public static class Commands
{
    /// <summary>
    /// Shown again after every unknown command, so the list of verbs here must match the cases in
    /// Do.
    /// </summary>
    public const string Help =
        "commands: load N | enter OBJECT [TAG] | click BUTTON | down OBJECT X Y | drag OBJECT X Y | up OBJECT"
        + " | axis VALUE | frames N | state";

    /// <summary>Runs one command line and gives what it printed.</summary>
    public static string Run(string line)
    {
        // RemoveEmptyEntries collapses runs of spaces, so "load   3" gives ["load", "3"]. A blank
        // or all-space line gives no words and returns "" with no snapshot and no frame.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        // Taken before the command, so the diff covers everything the command and its frames
        // change, such as a scene load or a click.
        Dictionary<string, string> before = State();
        try
        {
            // A non-null reply (state, an unknown command or a missing object) skips the second
            // snapshot, so only that text is printed.
            string said = Do(words);
            if (said != null)
            {
                return said + "\n";
            }
        }
        catch (Exception e)
        {
            // Any throw, from parsing or from game code run during the frames, becomes one line
            // and no diff is printed. For example, "load" alone throws IndexOutOfRangeException at
            // words[1].
            return "error: " + e.GetType().Name + ": " + e.Message + "\n";
        }
        Dictionary<string, string> after = State();
        // Only keys present afterwards are reported, so a key that disappears, such as "player"
        // after loading scene 0, prints nothing. A new or changed key prints "key: value".
        return string.Concat(after.Where(kv => !before.TryGetValue(kv.Key, out string was) || was != kv.Value)
            .Select(kv => kv.Key + ": " + kv.Value + "\n"));
    }

    // Does the command; gives what to print instead of the changes, or null.
    static string Do(string[] words)
    {
        // Only "frames" changes this, so "frames 0" runs no frame and "frames 5" runs five.
        int frames = 1;
        switch (words[0])
        {
            case "state":
                // Returned before the frame loop, so "state" never advances the game. Run adds the
                // final newline.
                return string.Join("\n", State().Select(kv => kv.Key + ": " + kv.Value));
            case "load":
                SceneManager.LoadScene(int.Parse(words[1]));
                break;
            case "axis":
                // The invariant culture makes "0.5" read as one half whatever the machine's
                // locale. The value is set before the frame runs.
                Input.SetAxis("Horizontal", float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "frames":
                frames = int.Parse(words[1]);
                break;
            case "enter":
                GameObject target = GameObject.Find(words[1]);
                if (target == null)
                {
                    return "no object named " + words[1];
                }
                // With no tag given, the tag is "Player", which makes Enter use the scene's Player
                // object.
                Enter(target, words.Length > 2 ? words[2] : "Player");
                break;
            case "click":
            case "down":
            case "drag":
            case "up":
                // Point gets the whole word array because it reads the verb again to choose the
                // handler, and it reads the optional X and Y.
                string missing = words[0] == "click" ? Click(words[1]) : Point(words);
                if (missing != null)
                {
                    return missing;
                }
                break;
            default:
                return "unknown command: " + words[0] + "\n" + Help;
        }
        // Returning null tells Run to print the diff of what these frames changed.
        for (int i = 0; i < frames; i++)
        {
            Engine.RunFrame();
        }
        return null;
    }

    /// <summary>
    /// The physics' part: the entering object touches the trigger's 3D collider, its 2D one, or
    /// both. The player enters; another tag makes a passing object of that tag enter.
    /// </summary>
    public static void Enter(GameObject target, string tag)
    {
        // Only tag "Player" looks up an existing object. Any other tag, or a scene with no Player,
        // creates "Passing TAG" with both collider kinds. For example, "enter Star Enemy" makes
        // "Passing Enemy".
        GameObject other = tag == "Player" ? GameObject.Find("Player") : null;
        if (other == null)
        {
            other = new GameObject("Passing " + tag) { tag = tag };
            other.AddComponent<Collider>();
            other.AddComponent<Collider2D>();
        }
        // SendMessage calls the named method on every script of the target. Each message goes only
        // to the collider kinds the target has, and the argument is the other object's collider of
        // the same kind.
        if (target.GetComponent<Collider>() != null)
        {
            target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
        }
        if (target != null && target.GetComponent<Collider2D>() != null)
        {
            target.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
        }
    }

    // A scene button's click, or a LevelManager handler as the level select's buttons call it;
    // gives what is missing, or null.
    static string Click(string name)
    {
        Button button = GameObject.Find(name)?.GetComponent<Button>();
        LevelManager manager = UnityEngine.Object.FindObjectOfType<LevelManager>();
        // The handler is a public parameterless LevelManager method whose name equals the typed
        // word, and that same word is also tried as an object name.
        MethodInfo handler = typeof(LevelManager).GetMethod(name, Type.EmptyTypes);
        // A scene button of that name wins over a handler. A handler also needs a LevelManager in
        // the scene, since it is invoked on that instance.
        if (button != null)
        {
            button.onClick.Invoke();
        }
        else if (manager != null && handler != null && handler.IsPublic)
        {
            handler.Invoke(manager, null);
        }
        else
        {
            return "no button or handler named " + name;
        }
        return null;
    }

    static string Point(string[] words)
    {
        GameObject target = GameObject.Find(words[1]);
        if (target == null)
        {
            return "no object named " + words[1];
        }
        // A fresh event is made each time. Its position stays at its default unless both X and Y
        // are given, so "down FixedJoystick 200 150" sets (200, 150) and "up FixedJoystick" does
        // not.
        var data = new PointerEventData();
        if (words.Length > 3)
        {
            data.position = new Vector2(float.Parse(words[2], CultureInfo.InvariantCulture),
                float.Parse(words[3], CultureInfo.InvariantCulture));
        }
        if (words[0] == "down")
        {
            // GetComponent with an interface finds a script implementing it. With none, nothing
            // happens, yet null is still returned, so a frame runs.
            target.GetComponent<IPointerDownHandler>()?.OnPointerDown(data);
        }
        else if (words[0] == "drag")
        {
            target.GetComponent<IDragHandler>()?.OnDrag(data);
        }
        else
        {
            target.GetComponent<IPointerUpHandler>()?.OnPointerUp(data);
        }
        return null;
    }

    /// <summary>What the screen shows, a line a thing.</summary>
    public static Dictionary<string, string> State()
    {
        // Only these two keys are present in every scene. Every other key appears only while its
        // object exists.
        var state = new Dictionary<string, string>
        {
            ["scene"] = SceneManager.GetActiveScene().buildIndex.ToString(),
            ["time scale"] = Time.timeScale.ToString(CultureInfo.InvariantCulture),
        };
        LevelManager manager = UnityEngine.Object.FindObjectOfType<LevelManager>();
        if (manager != null)
        {
            state["stars"] = manager.starText.text;
            state["gems"] = manager.gemText.text;
            state["diamonds"] = manager.diamondText.text;
            // Lists, in GetFields order, the names of LevelManager's GameObject fields whose
            // object is active.
            state["shown"] = string.Join(" ", typeof(LevelManager).GetFields()
                .Where(f => f.FieldType == typeof(GameObject) && ((GameObject)f.GetValue(manager)).activeSelf)
                .Select(f => f.Name));
        }
        foreach (BuyButton buy in UnityEngine.Object.FindObjectsOfType(typeof(BuyButton)))
        {
            // Keyed by item type, so two buttons of the same type leave only the last one's price.
            state["shop " + buy.itemType] = buy.priceText.text;
        }
        GameObject player = GameObject.Find("Player");
        if (player != null)
        {
            state["player"] = player.transform.position.ToString();
            state["velocity"] = player.GetComponent<Rigidbody2D>().velocity.ToString();
        }
        foreach (Joystick stick in UnityEngine.Object.FindObjectsOfType(typeof(Joystick)))
        {
            // Keyed by the joystick object's name. Adding a string to the Vector2 makes text, so
            // the value is the input vector with " hidden" appended when the background is
            // inactive.
            state[stick.name] = new Vector2(stick.Horizontal, stick.Vertical)
                + (stick.background.gameObject.activeSelf ? "" : " hidden");
        }
        Text label = GameObject.Find("LevelLabel")?.GetComponent<Text>();
        if (label != null)
        {
            state["level label"] = label.text;
        }
        ButtonIsPressed held = GameObject.Find("HoldButton")?.GetComponent<ButtonIsPressed>();
        if (held != null)
        {
            state["hold button"] = held.buttonPressed ? "pressed" : "released";
        }
        // Present only while at least one solution object exists. It reads "shown" only when every
        // part is active.
        if (Scenes.SolutionObjects.Any(part => part != null))
        {
            state["solution"] = Scenes.SolutionObjects.All(part => part.activeSelf) ? "shown" : "hidden";
        }
        return state;
    }
}
