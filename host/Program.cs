using System;
using UnityEngine;

/// <summary> The start: builds the scenes, loads the first, then reads one command a line. </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && Commands.Run(line)) { }
    }
}
