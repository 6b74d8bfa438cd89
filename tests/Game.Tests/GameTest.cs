using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine, the saves and the console are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game as the example joins it, on a fresh engine and an empty save folder.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string saves = Directory.CreateTempSubdirectory().FullName;
    protected readonly StringWriter log = new StringWriter();
    private readonly TextWriter output = Console.Out;
    private readonly TextWriter errors = Console.Error;

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", saves);
        Console.SetOut(log);
        Console.SetError(log);
        Restart();
    }

    public void Dispose()
    {
        Engine.Reset();
        Console.SetOut(output);
        Console.SetError(errors);
        Directory.Delete(saves, true);
    }

    /// <summary>A new session of the game on the same saves, at the level select.</summary>
    protected static void Restart()
    {
        Engine.Reset();
        SceneManager.sceneLoaded += Scenes.Build;
        Load(0);
    }

    protected static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        Engine.RunFrame();
    }

    protected static LevelManager Manager => UnityEngine.Object.FindObjectOfType<LevelManager>();

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static void Enter(string name, string tag = "Player")
    {
        Commands.Enter(GameObject.Find(name), tag);
    }

    protected static bool Shown(string field)
    {
        return ((GameObject)typeof(LevelManager).GetField(field).GetValue(Manager)).activeSelf;
    }

    protected static string[] Totals()
    {
        return new[] { Manager.starText.text, Manager.gemText.text, Manager.diamondText.text };
    }

    protected static void Collect(int stars, int gems, int diamonds)
    {
        Manager.AddStars(stars);
        Manager.AddGems(gems);
        Manager.AddDiamonds(diamonds);
    }
}
