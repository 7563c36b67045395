// Stand-in for iTween, the tweening library that the scripts call: MoveTo (to a position or along
// a path), RotateTo (about z) and Stop, over game time, with the three easings they name. Written
// from the scripts' calls; not iTween's code.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring, easeInOutBounce }

    bool rotate;
    Hashtable args;
    bool local;
    EaseType ease;
    float time, elapsed, fromZ, toZ;
    Vector3[] way;

    /// <summary>Pairs of key and value; keys are read without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, false, args);

    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, true, args);

    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) Destroy(tween);
    }

    /// <summary>A new move (or rotate) replaces the one running on the object.</summary>
    static void Launch(GameObject target, bool rotate, Hashtable args)
    {
        foreach (var tween in target.GetComponents<iTween>().Where(t => t.rotate == rotate)) Destroy(tween);
        var added = target.AddComponent<iTween>();
        added.rotate = rotate;
        added.args = args;
    }

    // Start is called before the first frame update
    void Start()
    {
        time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
        local = args.ContainsKey("islocal") && (bool)args["islocal"];
        fromZ = transform.eulerAngles.z;
        toZ = rotate ? Convert.ToSingle(args["z"]) : 0f;
        var start = local ? transform.localPosition : transform.position;
        way = rotate ? null : new[] { start }.Concat(args["path"] as Vector3[] ?? new[] { (Vector3)args["position"] }).ToArray();
    }

    // Update is called once per frame
    void Update()
    {
        elapsed += Time.deltaTime;
        float t = elapsed >= time ? 1f : Ease(elapsed / time);
        if (rotate) transform.eulerAngles = new Vector3(0, 0, fromZ + (toZ - fromZ) * t);
        else if (local) transform.localPosition = Along(t);
        else transform.position = Along(t);
        if (elapsed >= time) Destroy(this);
    }

    float Ease(float t)
    {
        switch (ease)
        {
            case EaseType.spring:
                return 1f - (float)(Math.Cos(t * 4.5 * Math.PI) * Math.Exp(-6 * t));
            case EaseType.easeInOutBounce:
                return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
            default:
                return t;
        }
    }

    static float Bounce(float t) => 1f - (float)(Math.Abs(Math.Cos(t * 3.5 * Math.PI)) * (1 - t) * (1 - t));

    /// <summary>The point at fraction t of the way, by length, through each point in order.</summary>
    Vector3 Along(float t)
    {
        var lengths = way.Skip(1).Select((p, i) => Length(p - way[i])).ToArray();
        float left = t * lengths.Sum();
        for (int i = 0; i < lengths.Length; i++)
        {
            if (left <= lengths[i] || i == lengths.Length - 1)
            {
                float part = lengths[i] == 0 ? 1f : left / lengths[i];
                var step = way[i + 1] - way[i];
                return way[i] + new Vector3(step.x * part, step.y * part, step.z * part);
            }
            left -= lengths[i];
        }
        return way[0];
    }

    static float Length(Vector3 v) => (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
}
