using System;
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
        Assert.DoesNotContain(Engine.Output, l => l.StartsWith("error in "));
    }

    public static string Scene => SceneManager.GetActiveScene().name;

    /// <summary> An object of the scene by name, active or not. </summary>
    public static GameObject O(string name) => Engine.Objects.First(o => o.name == name);

    public static T C<T>(string name) where T : Component => O(name).GetComponent<T>();

    public static bool Printed(string line) => Engine.Output.Contains(line);
}

/// <summary> A Random.Range source that always picks index k (wrapped into the range). </summary>
class Fixed : System.Random
{
    readonly int k;
    public Fixed(int k) { this.k = k; }
    public override int Next(int minValue, int maxValue) => minValue + k % (maxValue - minValue);
}

static class Levels
{
    /// <summary> Boot to the main menu (signed in), then the level through the loading screen, before its first frame. </summary>
    public static void Level(int index)
    {
        Play.ToMainMenu();
        LoadingScr.LoadScene(index);
        Play.Do("frames 3");
        start = Time.time;
    }

    static float start;

    /// <summary> Ready, Set, Walk: about 2.2 s of real time. </summary>
    public static void Countdown() => Play.Do("frames 140");

    public static float Z => Play.O("Player").transform.position.z;

    public static void WalkTo(float z)
    {
        for (int i = 0; i < 20000 && Z < z; i++) Play.Do("frames 1");
    }

    /// <summary> Runs frames until t seconds of game time have passed since the level loaded. </summary>
    public static void At(float t)
    {
        for (int i = 0; i < 20000 && Time.time - start < t; i++) Play.Do("frames 1");
    }

    public static float Now => Time.time - start;

    /// <summary> A tap where the object is now, seen from the camera. </summary>
    public static void Tap(GameObject target)
    {
        var p = target.transform.position - Camera.main.transform.position;
        Play.Do(FormattableString.Invariant($"touch {p.x} {p.y}"));
    }

    public static GameObject Bubble(int layer) => Engine.Objects.First(o => o.name == "Bubble(Clone)" && o.layer == layer);

    public static int Balls => GameObject.FindGameObjectsWithTag("Fluidball").Length;
    public static Rigidbody Plate => Play.C<Rigidbody>("Plate");
}
