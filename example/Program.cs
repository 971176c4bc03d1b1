/*
 * Drives the scene from standard input: each line that is not blank and does not start with # is
 * echoed, split on spaces and dispatched by its first word. Any exception is printed as its type
 * and message, so the loop keeps reading. Main builds and loads one Scene into the shared scene
 * field, and Script resolves names against that scene's scripts and animals. Paths after the first
 * dot go through Get, Set and Step, which walk fields and properties by reflection. Parse turns
 * command text into the target type, and Format and Show turn values back into text.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host: loads the scene, then reads commands, one a line: call, set, wait, show, touch, release.
/// </summary>
public static class Program
{
    /// <summary>
    /// Public instance and static members only, so non-public fields, properties and methods are
    /// never found by the lookups that use this.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
    static Scene scene;

    public static void Main()
    {
        // float.Parse in wait and touch uses the current culture, so forcing invariant culture
        // makes "0.5" parse the same on every machine.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        bool quit = false;
        // The handler only sets the flag, and the loop checks it before reading the next line, so
        // a command that quits still finishes first.
        Application.quitting += () => quit = true;
        scene = new Scene().Load();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            // RemoveEmptyEntries treats a run of spaces as one separator, so "wait  2" still gives
            // two words.
            try { Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                // Reflection wraps exceptions thrown inside invoked methods, so the loop above
                // unwraps them and the script's own error prints instead of
                // TargetInvocationException.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "call":
                (object target, string method) = Split(words[1]);
                // Type.EmptyTypes matches only a parameterless overload, so a method that needs
                // arguments reports "no method".
                MethodInfo info = target.GetType().GetMethod(method, Members, null, Type.EmptyTypes, null)
                    ?? throw new ArgumentException("no method " + words[1]);
                object result = info.Invoke(target, null);
                // Void methods give null and print nothing, while a result Format cannot render
                // prints an empty line.
                if (result != null) Console.WriteLine(Format(result));
                break;
            case "set":
                (target, string path) = Split(words[1]);
                // The value is every word after the path, rejoined with single spaces, so "set A.b
                // x  y" stores "x y".
                Set(target, path, string.Join(" ", words.Skip(2)));
                break;
            case "wait":
                Engine.Advance(float.Parse(words[1]));
                break;
            case "show":
                int dot = words[1].IndexOf('.');
                // Without a dot the whole script is shown field by field; with one, only the value
                // at that path is shown.
                object shown = dot < 0 ? Script(words[1]) : Get(Script(words[1].Substring(0, dot)), words[1].Substring(dot + 1));
                Show(words[1], shown);
                break;
            case "touch":
                // Eight numbers are needed, a position and a delta for each of two touches; fewer
                // throw IndexOutOfRangeException, which the loop prints.
                float[] n = words.Skip(1).Select(float.Parse).ToArray();
                Input.SetTouches(new Touch { position = new Vector2(n[0], n[1]), deltaPosition = new Vector2(n[2], n[3]) },
                                 new Touch { position = new Vector2(n[4], n[5]), deltaPosition = new Vector2(n[6], n[7]) });
                break;
            case "release":
                Input.SetTouches();
                break;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
    }

    // "Script.rest" or "ItemManager[3].rest": the script instance and the rest of the path.
    static (object, string) Split(string text)
    {
        int dot = text.IndexOf('.');
        if (dot < 0) throw new ArgumentException("expected Script.member, got " + text);
        return (Script(text.Substring(0, dot)), text.Substring(dot + 1));
    }

    static MonoBehaviour Script(string name)
    {
        // "ItemManager[3]" gives type name ItemManager and index 3; a name that fails to match
        // leaves group 1 empty, so no type is found and the lookup throws.
        Match m = Regex.Match(name, @"^(\w+)(?:\[(\d+)\])?$");
        // The two per-animal types are added because the Scene constructor keeps them out of
        // scripts.
        var type = scene.scripts.Keys.Concat(new[] { typeof(ItemManager), typeof(TextColorChanger) }).FirstOrDefault(t => t.Name == m.Groups[1].Value)
            ?? throw new ArgumentException("no script " + name);
        if (type != typeof(ItemManager) && type != typeof(TextColorChanger)) return scene.scripts[type];
        // Without an index the first animal is used, and an index past the array throws.
        ItemManager animal = scene.animals[m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0];
        // The TextColorChanger comes from the same animal's GameObject.
        return type == typeof(ItemManager) ? animal : animal.GetComponent<TextColorChanger>();
    }

    // A path of fields or properties, each maybe indexed: a.b[2].c or a[0,1].
    static object Get(object target, string path)
    {
        // Each dot-separated step reads one member of the previous value, and a null partway makes
        // the next step throw NullReferenceException.
        foreach (string step in path.Split('.')) target = Step(target, step, null, false);
        return target;
    }

    static void Set(object target, string path, string value)
    {
        string[] steps = path.Split('.');
        // Every step but the last is read and only the last is written, so for a.b.c the object
        // held in a.b is changed.
        foreach (string step in steps.Take(steps.Length - 1)) target = Step(target, step, null, false);
        Step(target, steps[^1], value, true);
    }

    static object Step(object target, string step, string value, bool write)
    {
        // The index group allows commas, so a[0,1] addresses element [0,1] of a two-dimensional
        // array.
        Match m = Regex.Match(step, @"^(\w+)(?:\[([\d,]+)\])?$");
        string name = m.Groups[1].Value;
        // Only fields and properties count, and the first match wins.
        MemberInfo member = target.GetType().GetMember(name, Members).FirstOrDefault(x => x is FieldInfo || x is PropertyInfo)
            ?? throw new ArgumentException("no member " + name + " on " + target.GetType().Name);
        var field = member as FieldInfo;
        var property = member as PropertyInfo;
        // The lookup above yields only fields or properties, so when field is null, property is
        // set.
        Type type = field?.FieldType ?? property.PropertyType;
        if (m.Groups[2].Success)
        {
            var array = (Array)(field != null ? field.GetValue(target) : property.GetValue(target));
            // "2" gives index {2}; the count of numbers must match the array's rank, or GetValue
            // and SetValue throw.
            int[] index = m.Groups[2].Value.Split(',').Select(int.Parse).ToArray();
            if (!write) return array.GetValue(index);
            // The element type, not the array type, decides how the text is parsed.
            array.SetValue(Parse(value, type.GetElementType()), index);
        }
        else if (!write) return field != null ? field.GetValue(target) : property.GetValue(target);
        else if (field != null) field.SetValue(target, Parse(value, type));
        else property.SetValue(target, Parse(value, type));
        // Every read returns earlier, so reaching this line means a write has finished.
        return null;
    }

    static object Parse(string value, Type type)
    {
        if (type == typeof(DateTime)) return DateTime.Parse(value, CultureInfo.InvariantCulture);
        // Enum names are matched case-sensitively, so "Red" parses but "red" throws.
        if (type.IsEnum) return Enum.Parse(type, value);
        // Any other type must be reachable from a string through IConvertible, so a Vector2 or an
        // object reference cannot be set this way.
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    // What a script shows: its texts, buttons, objects, sliders, animators and plain values.
    static void Show(string label, object value)
    {
        string shown = Format(value);
        // Values that Format renders, nulls and value types print on one line; other objects, such
        // as scripts, list their fields instead.
        if (shown != null || value == null || !value.GetType().IsClass)
        {
            Console.WriteLine(label + " = " + (shown ?? value?.ToString() ?? "null"));
            return;
        }
        // Constants are left out, and sorting by MetadataToken gives a stable field order.
        foreach (FieldInfo field in value.GetType().GetFields(Members).Where(f => !f.IsLiteral).OrderBy(f => f.MetadataToken))
        {
            // Static fields are read without an instance, and fields Format cannot render are
            // skipped, so references to other scripts never print.
            string text = Format(field.GetValue(field.IsStatic ? null : value));
            if (text != null) Console.WriteLine(field.Name + " = " + text);
        }
    }

    static string Format(object value)
    {
        switch (value)
        {
            case null: return null;
            case Text text: return "\"" + text.text + "\"";
            case InputField input: return "\"" + input.text + "\"";
            case Slider slider: return slider.value.ToString("0.###");
            // Slider and InputField come before Selectable because they derive from it and would
            // otherwise show only whether they are interactable.
            case Selectable selectable: return selectable.interactable ? "interactable" : "not interactable";
            case GameObject gameObject: return gameObject.activeSelf ? "active" : "inactive";
            case Animator animator: return "{" + string.Join(", ", animator.boolParameters.Select(p => p.Key + "=" + p.Value)) + "}";
            case string s: return "\"" + s + "\"";
            // Numbers and dates print with the invariant culture; bool is not IFormattable, so it
            // needs its own case below.
            case IFormattable plain: return plain.ToString(null, CultureInfo.InvariantCulture);
            case bool flag: return flag.ToString();
            // Only one-dimensional, non-empty arrays whose first element renders are shown; a
            // 200-slot array prints 40 entries followed by ", ... (200)".
            case Array array when array.Rank == 1 && array.Length > 0 && Format(array.GetValue(0)) != null:
                var entries = array.Cast<object>().Take(40).Select(Format);
                return "[" + string.Join(", ", entries) + (array.Length > 40 ? ", ... (" + array.Length + ")" : "") + "]";
            default: return null;
        }
    }
}
