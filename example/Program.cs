using System;
using UnityEngine;

/// <summary>
/// The start: builds the scenes as the engine would, loads Menu and plays the player's input lines
/// from standard input, printing every log line and, after each input line, what changed on screen.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Player.Output = line => Console.WriteLine("  " + line);
        Scenes.Register();
        Player.Load("Menu");
        var screen = new ScreenReport();
        foreach (string change in screen.Changes()) Console.WriteLine("  * " + change);
        string line;
        while (!Player.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            Lines.Play(line);
            foreach (string change in screen.Changes()) Console.WriteLine("  * " + change);
        }
    }
}
