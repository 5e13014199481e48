using System;
using UnityEngine;

/// <summary>
/// The start: builds the scenes as the engine would, reads the stored preferences, loads Menu and
/// plays the player's input lines from standard input, printing every log line and, after each
/// input line, what changed on screen. At the end of the input or at Application.Quit the
/// preferences are written back.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Player.Output = line => Console.WriteLine("  " + line);
        Scenes.Register();
        PlayerPrefs.Read();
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
        PlayerPrefs.Write();
    }
}
