// Starts the game on the stand-in engine: loads the level select, runs its first frame, then
// reads one command a line from standard input (see Commands.Help and README.md).
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        SceneManager.sceneLoaded += Scenes.Build;
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene " + scene.buildIndex + " loaded");
        SceneManager.LoadScene(0);
        Engine.RunFrame();
        Console.WriteLine(Commands.Help);
        Console.Write(Commands.Run("state") + "\n");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Console.Write(Commands.Run(line));
        }
    }
}
