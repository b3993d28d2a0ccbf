/*
 * Runs the game from standard input: Main fixes number formatting and the save folder, has Scene
 * build every object, sends Awake and Start once through Engine.Start, then turns each line into a
 * call on the scene. Run hands frames and touch to Scene and show to Show, and turns any other
 * command into a field write or a method call found by reflection. Show, Print and Describe turn a
 * component's public fields into name = value lines, expanding arrays and plain classes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: sets the save folder (the first argument, else the current folder), builds
/// the scene, runs Awake and Start, then reads one command a line until the input ends.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Convert.ChangeType and the float interpolation in Describe both use the current culture,
        // so fixing it makes "0.5" parse and print with a dot on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Application.persistentDataPath = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
        // Made before any script runs, so anything the scripts write into the folder finds it
        // there.
        Directory.CreateDirectory(Application.persistentDataPath);
        // The scene must exist before Engine.Start, which sends Awake and Start only to the
        // objects already in Engine.objects.
        var scene = new Scene();
        Engine.Start();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                // Splitting drops repeated spaces; a blank line gives no words and does nothing.
                Run(scene, line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception)
            {
                // Reached by unknown names, missing or unparsable arguments and a command without
                // a dot; errors thrown inside game methods are caught and printed by Engine.Call
                // and do not come here.
                Console.WriteLine("cannot read: " + line);
            }
        }
    }

    /// <summary>
    /// frames N; touch NAME; show Type; Type.Method [arg], as a button would; Type.field value, as
    /// the Inspector or a toggle would.
    /// </summary>
    static void Run(Scene scene, string[] words)
    {
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "frames")
        {
            // Each frame is 1/60 of a real second, so "frames 60" runs one second of unscaled
            // time.
            scene.Frames(int.Parse(words[1]));
            return;
        }
        if (words[0] == "touch")
        {
            scene.Touch(words[1]);
            return;
        }
        if (words[0] == "show")
        {
            Show(scene.Get(words[1]));
            return;
        }

        string[] names = words[0].Split('.');
        // A component that is not a MonoBehaviour, such as Text, fails this cast; an unknown name
        // gives null and fails on the next line.
        var behaviour = (MonoBehaviour)scene.Get(names[0]);
        FieldInfo field = behaviour.GetType().GetField(names[1]);
        // Fields are tried before methods: "GameManager.mute true" sets the field, and any words
        // after the value are ignored.
        if (field != null)
        {
            field.SetValue(behaviour, Convert.ChangeType(words[1], field.FieldType));
            return;
        }
        MethodInfo method = behaviour.GetType().GetMethod(names[1]);
        ParameterInfo[] parameters = method.GetParameters();
        var values = new object[parameters.Length];
        for (int i = 0; i < values.Length; i++)
        {
            // Words after the command fill the parameters in order: "X.M 3" passes 3 to an int
            // parameter, and too few words end in "cannot read".
            values[i] = Convert.ChangeType(words[i + 1], parameters[i].ParameterType);
        }
        // Going through Engine.Call starts an IEnumerator result as a coroutine and prints a
        // thrown exception as the game would.
        Engine.Call(behaviour, method.Name, values);
    }

    static void Show(Component component)
    {
        Console.WriteLine("position = " + component.transform.position);
        // DeclaredOnly keeps inherited fields such as name out, so only the component class's own
        // public fields print; properties never appear.
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            object value = field.GetValue(component);
            if (value is Array array)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    // An array of three prints three lines, field[0] to field[2], each element
                    // passed through Print so a plain class expands further.
                    Print(field.Name + "[" + i + "]", array.GetValue(i));
                }
            }
            else
            {
                Print(field.Name, value);
            }
        }
    }

    /// <summary>
    /// One line a value; a plain class such as Sound, one line for each of its fields.
    /// </summary>
    static void Print(string name, object value)
    {
        // Strings and Unity objects are classes too but print on one line; any other class prints
        // one line per field, as name[0].field = value for an array element.
        if (value != null && value.GetType().IsClass && !(value is string) && !(value is UnityEngine.Object))
        {
            foreach (FieldInfo field in value.GetType().GetFields())
            {
                Print(name + "." + field.Name, field.GetValue(value));
            }
            return;
        }
        Console.WriteLine(name + " = " + Describe(value));
    }

    static string Describe(object value)
    {
        // Cases are tried in order, so the specific Unity types must stay above Component and
        // GameObject above the Object case; a Transform or any other component prints its object's
        // name, e.g. a reference to the player's transform prints Player.
        switch (value)
        {
            case null: return "null";
            case Text text: return text.text;
            case Animator animator: return animator.state;
            case GameObject gameObject: return gameObject.activeSelf ? "active" : "inactive";
            case ParticleSystem particles: return $"emissionRate {particles.emissionRate}, startLifetime {particles.startLifetime}, {(particles.isPlaying ? "playing" : "stopped")}";
            case AudioSource source: return source.isPlaying ? "playing" : "stopped";
            case Rigidbody body: return $"velocity {body.velocity}, isKinematic {body.isKinematic}, useGravity {body.useGravity}";
            case Component other: return other.gameObject.name;
            case UnityEngine.Object asset: return asset.name;
            default: return value.ToString();
        }
    }
}
