// Each test starts the example host at the menu and plays it through the player's commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)] // the engine's state is static

public abstract class Play
{
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        // This static flag outlives a test, so each host start begins with it cleared.
        musicPlayerAlwaysAlive.initFirstInstance = false;
        Host.Start();
    }

    // the commands' output
    protected string Run(params string[] commands)
    {
        // Cleared first, so each Run returns only its own commands' output.
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
            Host.Execute(command);
        return output.ToString();
    }

    protected static void Open(string scene)
    {
        SceneManager.LoadScene(scene);
        // Two frames: the load takes effect at the end of the first, and the new scene's scripts
        // start in the second.
        Engine.Run(2 * Engine.step);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static bool InScene(string name) => Engine.Objects.Any(o => o.name == name);

    /// <summary>
    /// This throws when no object has that name.
    /// </summary>
    protected static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    protected static T Script<T>(string name) => Find(name).GetComponent<T>();
}
