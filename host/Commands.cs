/*
 * Builds nothing itself: it turns one text command at a time into engine actions and console
 * reports. Run parses a line and dispatches it. Frames and Touch advance the engine through
 * Engine.Frame. Click, Show and Inspect search Engine.Objects to call a component's public method
 * as a button would, or to print what a screen or an inspector would show. Tilt and gyro commands
 * write straight into Input. Numbers are parsed with the invariant culture throughout.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary> The host's part of a run: frames, input, and what a screen would show. </summary>
public static class Commands
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    /// <summary> Runs one command line; false when the run should end. </summary>
    public static bool Run(string line)
    {
        // Runs of spaces count as one separator, so a blank or all-space line yields no words and
        // the run goes on. Arguments are read by position without checks, so a missing or
        // unreadable one throws instead of printing a message.
        var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0) return true;
        switch (a[0])
        {
            case "frames": Frames(int.Parse(a[1])); break;
            case "click": Click(a[1], a.Length > 2 ? a[2] : null); break;
            case "touch": Touch(F(a[1]), F(a[2]), a.Length > 3 ? int.Parse(a[3]) : 1); break;
            case "tilt": Input.acceleration = new Vector3(F(a[1]), F(a[2]), 0); break;
            case "gyro": Input.gyro.rotationRateUnbiased = new Vector3(F(a[1]), F(a[2]), F(a[3])); break;
            case "spill": Spill(int.Parse(a[1])); break;
            case "focus": Engine.SetFocus(a[1] == "1"); break;
            case "show": Show(); break;
            // Cuts the eight characters of "inspect " from the raw line rather than taking a[1],
            // so an object name that contains spaces still matches.
            case "inspect": Inspect(line.Substring(8).Trim()); break;
            case "prefs": foreach (var kv in PlayerPrefs.All) Console.WriteLine($"{kv.Key} = {Convert.ToString(kv.Value, Inv)}"); break;
            case "quit": return false;
            default: Console.WriteLine("unknown command: " + a[0]); break;
        }
        // Any command, not only quit, ends the run once the game itself has asked to quit.
        return !Engine.QuitRequested;
    }

    /// <summary>
    /// The invariant culture keeps "0.5" meaning one half whatever the machine's locale.
    /// </summary>
    static float F(string s) => float.Parse(s, Inv);

    static void Frames(int n)
    {
        // Stops early when a frame asks to quit, so "frames 100" may run fewer than 100 frames.
        for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame();
    }

    /// <summary> What a UI button or slider does: a public method of a component in the scene. </summary>
    static void Click(string target, string arg)
    {
        // The target reads Type.Method: the text before the first dot is matched against each
        // component's short type name, and the text after it names the method.
        var parts = target.Split('.');
        var component = Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Component>())
            .FirstOrDefault(c => c.GetType().Name == parts[0]);
        var method = component?.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
        if (method == null) { Console.WriteLine("no such button: " + target); return; }
        var p = method.GetParameters();
        // At most one argument is passed, converted from text to the first parameter's type with
        // the invariant culture, so "0.5" reaches a float parameter as one half. A method without
        // parameters gets null.
        method.Invoke(component, p.Length == 0 ? null : new[] { Convert.ChangeType(arg, p[0].ParameterType, Inv) });
    }

    /// <summary> A finger at (x, y): Began, Stationary for the frames after, then Ended. </summary>
    static void Touch(float x, float y, int frames)
    {
        var pos = new Vector2(x, y);
        Input.mousePosition = new Vector3(x, y, 0);
        // Runs frames + 1 engine frames. With frames 2 the phases are Began, Stationary, Ended
        // over three frames. With frames 0 there is a single Began frame and no Ended.
        for (int i = 0; i <= frames; i++)
        {
            var phase = i == 0 ? TouchPhase.Began : i == frames ? TouchPhase.Ended : TouchPhase.Stationary;
            Input.touches = new[] { new UnityEngine.Touch { position = pos, phase = phase } };
            Engine.Frame();
        }
        // Clears the finger so later frames see no touch; mousePosition keeps the last tap.
        Input.touches = new UnityEngine.Touch[0];
    }

    /// <summary> Fluid balls roll off the plate: moved out of the detector, as a tilted plate would do. </summary>
    static void Spill(int n)
    {
        // Ten units down puts a ball far outside the detector, which is one unit tall around the
        // plate. If fewer than n balls carry the tag, all of them move.
        foreach (var ball in GameObject.FindGameObjectsWithTag("Fluidball").Take(n))
            ball.transform.position += new Vector3(0, -10, 0);
    }

    static void Show()
    {
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
        {
            foreach (var t in g.GetComponents<Component>().OfType<Text>().Where(t => t.enabled)) Console.WriteLine($"  {g.name}: {t.text}");
            foreach (var i in g.GetComponents<Component>().OfType<Image>().Where(i => i.enabled)) Console.WriteLine($"  {g.name}: {i.color}");
        }
    }

    static void Inspect(string name)
    {
        // Unlike Show, this also finds inactive objects; when names repeat, the first one found
        // wins.
        var g = Engine.Objects.FirstOrDefault(o => o.name == name);
        if (g == null) { Console.WriteLine("no object " + name); return; }
        Console.WriteLine($"{g.name}: active {g.activeInHierarchy}, position {g.transform.position}, tag {g.tag}");
        foreach (var c in g.GetComponents<Component>().Skip(1))
        {
            Console.WriteLine($"  {c.GetType().Name}{(c is Behaviour b ? (b.enabled ? " (enabled)" : " (disabled)") : "")}");
            // Climbs from the component's own type toward the engine base types. DeclaredOnly
            // makes each field print once, under the type that declares it.
            for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    Console.WriteLine($"    {f.Name} = {Describe(f.GetValue(c))}");
        }
    }

    /// <summary>
    /// The order of the cases matters. A Unity object that compares equal to null prints
    /// "destroyed". A Material prints through its main texture. An array prints only its length.
    /// Formattable values such as floats use the invariant culture.
    /// </summary>
    static string Describe(object v) => v switch
    {
        null => "null",
        UnityEngine.Object o => o == null ? "destroyed" : o.name,
        Material m => Describe(m.mainTexture),
        Array arr => $"[{arr.Length}]",
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString(),
    };
}
