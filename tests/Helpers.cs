using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary> Runs the host as the start does: a fresh engine, scene 0, then typed commands. </summary>
static class Play
{
    public static void Boot() => Scenes.Start();

    /// <summary> Boots and runs the two logos through to the main menu. </summary>
    public static void ToMainMenu()
    {
        Boot();
        Do("frames 400");
    }

    public static void Do(params string[] lines)
    {
        foreach (var line in lines) Commands.Run(line);
    }

    public static string Scene => SceneManager.GetActiveScene().name;

    /// <summary> An object of the scene by name, active or not. </summary>
    public static GameObject O(string name) => Engine.Objects.First(o => o.name == name);

    public static T C<T>(string name) where T : Component => O(name).GetComponent<T>();

    public static bool Printed(string line) => Engine.Output.Contains(line);
}
