using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the start does: the example's scenes on the player loop, driven by the
/// player's input lines. Each Start is a new run of the game, with only the stored data given.
/// </summary>
public static class Game
{
    public static readonly List<string> Log = new List<string>();
    private static readonly List<(FieldInfo field, object value)> statics = new List<(FieldInfo, object)>();

    static Game()
    {
        foreach (Type t in typeof(Wallet).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
        {
            RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!f.IsLiteral && !f.IsInitOnly) statics.Add((f, f.GetValue(null)));
            }
        }
        Scenes.Register();
    }

    public static void Start(Action stored = null, string scene = "Menu")
    {
        foreach (var (field, value) in statics) field.SetValue(null, value);
        Player.Reset();
        Log.Clear();
        Player.Output = Log.Add;
        stored?.Invoke();
        Player.Load(scene);
    }

    /// <summary>From the menu into the race on NewYork, past the countdown.</summary>
    public static void Race(Action stored = null)
    {
        Start(stored);
        Play("wait 3", "touch 640 360", "click Play SceneManageControl LoadRaceScense", "wait 6");
    }

    /// <summary>Three laps over the waypoints and the finish line, then the result's second panel.</summary>
    public static void Laps(params string[] eachLap)
    {
        for (int lap = 0; lap < 3; lap++)
        {
            Play(eachLap.Length > lap ? eachLap[lap].Split(';') : new string[0]);
            Play("enter MainAuto N1", "enter MainAuto N2", "enter MainAuto N3", "wait 0.1", "enter MainAuto StartAndFinishController");
        }
        Play("wait 3", "click Next PanelAnimationController secondwinning_panel_In", "wait 7");
    }

    public static void Play(params string[] lines)
    {
        foreach (string line in lines) Lines.Play(line);
    }

    public static GameObject Obj(string name) => Player.Objects.First(o => o.name == name);
    public static T Get<T>(string name) => Obj(name).GetComponent<T>();
    public static string Text(string name) => Get<Text>(name).text;
    public static string Anim(string name) => Get<Animator>(name).state;
}
