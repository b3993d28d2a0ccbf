using System;
using System.IO;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

// The engine stand-in keeps the scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does: a fresh save folder, the scene, Awake and Start.
/// </summary>
static class Play
{
    public static Scene Start(string save = null, Action<Scene> beforeAwake = null)
    {
        Engine.Reset();
        AudioManager.instance = null;
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        if (save != null)
        {
            File.WriteAllText(SaveFile, save);
        }
        var scene = new Scene();
        beforeAwake?.Invoke(scene);
        Engine.Start();
        return scene;
    }

    public static string SaveFile => Path.Combine(Application.persistentDataPath, "PlayerSave.json");

    public static JsonNode Saved() => JsonNode.Parse(File.ReadAllText(SaveFile));

    public static string Output(Action action)
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
