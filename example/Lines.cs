using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Delivers the player's input lines to the game as the engine would: button presses, keys, tilt,
/// touches, trigger and collision contacts, and the passing of time.
/// </summary>
public static class Lines
{
    public static void Play(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        try
        {
            switch (w[0])
            {
                case "click":
                    Click(w[1], Find(w[2]), w[3], w.Length > 4 ? string.Join(" ", w.Skip(4)) : null);
                    break;
                case "key":
                    Input.Press(Enum.Parse<KeyCode>(w[1]));
                    Player.Frame();
                    break;
                case "tilt":
                    Input.Tilt(Number(w[1]));
                    break;
                case "touch":
                    Input.Tap(Number(w[1]), Number(w[2]));
                    Player.Frame();
                    break;
                case "enter":
                    Player.Enter(Find(w[1]), Find(w[2]));
                    break;
                case "hit":
                    Player.Hit(Find(w[1]), Find(w[2]));
                    break;
                case "wait":
                    Player.Run(Number(w[1]));
                    break;
                default:
                    throw new ArgumentException("unknown line");
            }
        }
        catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
        {
            Player.Output("? " + line + ": " + e.Message);
        }
    }

    /// <summary>
    /// The button becomes the selected object, and the method is sent to the object with the
    /// argument in its parameter's type. A slider pressed with an argument for a method that takes
    /// none is moved to that value instead, as dragging it would, and its change event calls the method.
    /// </summary>
    private static void Click(string button, GameObject target, string method, string arg)
    {
        GameObject pressed = GameObject.Find(button);
        if (pressed == null)
        {
            pressed = new GameObject(button);
            Player.objects.Remove(pressed);
        }
        EventSystem.current.currentSelectedGameObject = pressed;
        object value = null;
        Slider slider = pressed.GetComponent<Slider>();
        Type type = target.components.OfType<MonoBehaviour>().Select(m => Player.Method(m.GetType(), method, 1)).FirstOrDefault(m => m != null)?.GetParameters()[0].ParameterType;
        if (arg != null && type == null && slider != null)
        {
            slider.value = Number(arg);
            return;
        }
        if (arg != null) value = Convert.ChangeType(arg, type ?? typeof(string), CultureInfo.InvariantCulture);
        target.SendMessage(method, value);
    }

    private static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    private static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);
}
