using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game from commands, one a line: tap NAME, drag NAME to TARGET [to TARGET...],
/// wait SECONDS, show NAME, pref KEY. Each line is echoed as "> line" before what it does.
/// </summary>
public static class Reader
{
    public static string Run(string scene, string commands)
    {
        var output = new StringWriter();
        Play(scene, new StringReader(commands), output);
        return output.ToString();
    }

    public static void Play(string scene, TextReader input, TextWriter output)
    {
        Engine.Reset();
        Engine.Out = output;
        Scenes.Register();
        Engine.LoadScene(scene);
        Engine.Frame();
        for (string line; (line = input.ReadLine()) != null;)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            output.WriteLine("> " + line);
            Do(line, output);
        }
    }

    static void Do(string line, TextWriter output)
    {
        int space = line.IndexOf(' ');
        string verb = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        switch (verb)
        {
            case "tap":
                var tapped = Named(rest, output);
                if (tapped != null) Engine.Tap(tapped);
                break;
            case "drag" when rest.Contains(" to "):
                var parts = rest.Split(" to ");
                var dragged = Named(parts[0], output);
                var points = parts.Skip(1).Select(target => Point(target, output)).ToList();
                if (dragged != null && points.All(p => p != null)) Engine.Drag(dragged, points.Select(p => p.Value));
                break;
            case "wait" when float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                Engine.Wait(seconds);
                break;
            case "show":
                var shown = Find(rest);
                output.WriteLine(shown == null ? rest + " not found" : Show(shown));
                break;
            case "pref":
                output.WriteLine($"pref {rest} = {PlayerPrefs.GetString(rest)}");
                break;
            default:
                output.WriteLine("? unknown command: " + line);
                break;
        }
    }

    /// <summary>The active object of that name, else an inactive one.</summary>
    static GameObject Find(string name) => GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(o => o.name == name);

    static GameObject Named(string name, TextWriter output)
    {
        var found = Find(name);
        if (found == null) output.WriteLine("? no object named " + name);
        return found;
    }

    /// <summary>"x,y", or an object's name meaning its position.</summary>
    static Vector3? Point(string target, TextWriter output)
    {
        var xy = target.Split(',');
        if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
            && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
            return new Vector3(x, y, 0);
        return Named(target, output)?.transform.position;
    }

    /// <summary>One line: the object, its local position and rotation, then each component it has.</summary>
    static string Show(GameObject shown)
    {
        var t = shown.transform;
        var line = new StringBuilder($"{shown.name} {(shown.activeSelf ? "active" : "inactive")} pos=({F(t.localPosition.x)}, {F(t.localPosition.y)}, {F(t.localPosition.z)}) rot={F(t.eulerAngles.z)}");
        if (t.parent != null) line.Append(" parent=" + t.parent.name);
        var sprite = shown.GetComponent<SpriteRenderer>();
        if (sprite != null)
        {
            line.Append(" sprite=" + OnOff(sprite.enabled));
            if (sprite.sprite != null) line.Append(" shows=" + sprite.sprite.name);
            var c = sprite.color;
            line.Append($" color=({F(c.r)}, {F(c.g)}, {F(c.b)}, {F(c.a)}) order={sprite.sortingOrder}");
        }
        var animator = shown.GetComponent<Animator>();
        if (animator != null) line.Append(" anim=" + OnOff(animator.enabled));
        var button = shown.GetComponent<tk2dButton>();
        if (button != null) line.Append(" button=" + OnOff(button.enabled));
        var collider = shown.GetComponent<Collider>();
        if (collider != null) line.Append(" collider=" + OnOff(collider.enabled));
        var particles = shown.GetComponent<ParticleSystem>();
        if (particles != null) line.Append(" particles=" + OnOff(particles.isPlaying));
        var audio = shown.GetComponent<AudioSource>();
        if (audio != null) line.Append(" audio=" + OnOff(audio.isPlaying));
        var image = shown.GetComponent<Image>();
        if (image != null) line.Append(" fill=" + F(image.fillAmount));
        return line.ToString();
    }

    static string OnOff(bool on) => on ? "on" : "off";

    static string F(float value) => (System.Math.Round(value, 2) + 0.0).ToString("0.00", CultureInfo.InvariantCulture);
}
