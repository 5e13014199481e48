using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the screen shows, read off every object: texts, images' fill and sprite, objects shown or
/// hidden, animations played, sounds, particles, trails and materials. Changes tells what changed
/// since it was last called; for a scene just loaded, its texts and materials.
/// </summary>
public class ScreenReport
{
    private Dictionary<object, string> last = new Dictionary<object, string>();
    private string scene;

    public List<string> Changes()
    {
        var now = new Dictionary<object, string>();
        foreach (GameObject o in Player.Objects)
        {
            now[o] = o.activeSelf ? "shown " + o.name : "hidden " + o.name;
            foreach (Component c in o.components) if (Describe(c) is string d) now[c] = d;
        }
        var changes = new List<string>();
        if (scene != Player.Scene)
        {
            changes.Add("scene " + Player.Scene + " loaded");
            changes.AddRange(now.Values.Where(v => v.StartsWith("material ") || v.StartsWith("text ") && !v.EndsWith(": ")));
        }
        else
        {
            foreach (var pair in now) if (!last.TryGetValue(pair.Key, out string was) || was != pair.Value) changes.Add(pair.Value);
            foreach (var pair in last) if (pair.Key is GameObject o && !now.ContainsKey(o)) changes.Add("destroyed " + o.name);
        }
        scene = Player.Scene;
        last = now;
        return changes;
    }

    private static string Describe(Component c)
    {
        switch (c)
        {
            case Text t: return "text " + c.name + ": " + t.text;
            case Image i: return "image " + c.name + ": fill " + i.fillAmount.ToString("0.00") + (i.sprite != null ? ", sprite " + i.sprite.name : "");
            case Animator a: return a.plays == 0 ? null : "animation " + c.name + ": " + a.state + " (" + a.plays + ")";
            case AudioSource s: return "sound " + c.name + ": " + (s.isPlaying ? "playing" : s.paused ? "paused" : "stopped") + ", volume " + s.volume.ToString("0.00");
            case ParticleSystem p: return "particles " + c.name + ": " + (p.isPlaying ? "playing" : "stopped") + (p.emissionEnabled ? ", emitting" : "");
            case TrailRenderer r: return "trail " + c.name + ": " + (r.enabled && r.emitting ? "drawing" : "off");
            case Renderer r: return r.material == null ? null : "material " + c.name + ": " + r.material.name;
            default: return null;
        }
    }
}
