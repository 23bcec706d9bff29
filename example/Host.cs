// The host's part: the scenes in build order, and the player's commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    public static void Start() => Engine.Start("menu", Scenes.BuildOrder());

    public static void Execute(string line)
    {
        // Splitting at most once keeps every space after the command in the argument, so "show
        // Main Camera" looks up an object named "Main Camera".
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        // The lookup runs for every command; with several objects of one name the first in
        // Engine.Objects wins, and no match gives null.
        GameObject named = Engine.Objects.FirstOrDefault(o => o.name == argument);
        switch (words[0])
        {
            // The guarded cases come before the plain tap and show cases, so those only catch a
            // name that matched nothing.
            case "tap" when named != null:
                Engine.Tap(Camera.main.WorldToScreenPoint(named.transform.position));
                break;
            case "show" when named != null:
                Show(named);
                break;
            case "tap":
            case "show":
                Console.WriteLine("No object " + argument + " in the scene");
                break;
            case "escape":
                Engine.Escape();
                break;
            // Invariant culture makes "wait 0.5" parse the same in any locale; a number that fails
            // to parse falls through to the unknown-command message.
            case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Engine.Run(seconds);
                break;
            case "press":
                Press(argument);
                break;
            // A blank line trims to "", whose split is one empty word, so it does nothing.
            case "":
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
    }

    // a UI button of the pause or level-complete menu: levelmenu's public method of that name
    static void Press(string button)
    {
        levelmenu menu = Engine.Objects.Select(o => o.GetComponent<levelmenu>()).FirstOrDefault(m => m != null);
        // DeclaredOnly limits buttons to levelmenu's own public methods, so inherited ones such as
        // StartCoroutine can't be pressed.
        MethodInfo method = typeof(levelmenu).GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (menu == null || method == null)
        {
            Console.WriteLine("No button " + button + " in the scene");
            return;
        }
        method.Invoke(menu, null);
        Engine.Frame();
    }

    // the object's active state, colour and its scripts' public fields
    static void Show(GameObject named)
    {
        Console.WriteLine(named.name + (named.activeSelf ? " (active) at " : " (inactive) at ") + named.transform.position);
        if (named.GetComponent<Renderer>() != null)
            Console.WriteLine("  colour = " + named.GetComponent<Renderer>().material.color);
        foreach (MonoBehaviour script in named.GetComponents<MonoBehaviour>())
        {
            // DeclaredOnly leaves out inherited public fields such as Behaviour.enabled, printing
            // only those the script's own class declares.
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                Console.WriteLine("  " + script.GetType().Name + "." + field.Name + " = " + Format(field.GetValue(script)));
        }
    }

    /// <summary>
    /// Arrays are formatted element by element, so tauntArray prints as [taunt_charge,
    /// taunt_forward], and Unity objects print by name instead of by ToString.
    /// </summary>
    static string Format(object value) => value switch
    {
        null => "none",
        Array array => "[" + string.Join(", ", array.Cast<object>().Select(Format)) + "]",
        UnityEngine.Object obj => obj.name,
        _ => value.ToString(),
    };
}
