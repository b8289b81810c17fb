// Stand-in for the iTween tweening plug-in: each MoveTo / ScaleTo / RotateTo / RotateBy /
// ShakeRotation call adds one iTween component to the tweened object, which the engine's frames
// move (its Update, with Time.deltaTime) and which is destroyed when done. Arguments come in a
// Hashtable (Hash), read without regard to case: "time" (default 1 s) or "speed" (units per
// second), "delay", "easetype" (enum or name; every ease runs linear), "looptype" (looping tweens
// never end), "islocal", "oncomplete" / "oncompletetarget". A tween that
// starts (after its delay) replaces a running one of the same kind on the same object. Written
// from what the scripts in src/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInBack, easeInBounce, easeOutBounce, easeInOutBounce }

    public enum LoopType { none, loop, pingPong }

    const float Epsilon = 1e-5f;

    /// <summary>"move", "scale", "rotate" or "shake"; one of each kind runs on an object at a time.</summary>
    public string kind;
    public EaseType easeType = EaseType.linear;
    public LoopType loopType = LoopType.none;
    /// <summary>Past its delay and moving.</summary>
    public bool running;

    bool done, relative, isLocal, hasX, hasY, hasZ;
    Vector3 values, from, to;
    float time = 1f, speed, delayLeft, elapsed;
    string onComplete;
    bool hasTarget;
    GameObject onCompleteTarget;

    // ---- Argument table --------------------------------------------------------------------

    /// <summary>Builds the argument table from key, value pairs.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    static Dictionary<string, object> Read(Hashtable args)
    {
        var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (DictionaryEntry e in args) d[e.Key.ToString()] = e.Value;
        return d;
    }

    static float Num(object o) { return Convert.ToSingle(o, CultureInfo.InvariantCulture); }

    static Vector3 Vec(object o)
    {
        if (o is Transform t) return t.position;
        if (o is Vector2 v2) return v2;
        return (Vector3)o;
    }

    // ---- The calls the scripts make --------------------------------------------------------

    /// <summary>"x" / "y" / "z" or "position"; world position unless "islocal". Axes not given stay.</summary>
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", "position", false); }

    /// <summary>"x" / "y" / "z" or "scale", on localScale.</summary>
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", "scale", false); }

    /// <summary>Euler angles in degrees, "x" / "y" / "z" or "rotation"; each axis turns the short way.</summary>
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", "rotation", false); }

    /// <summary>"amount" or "x" / "y" / "z" in whole turns (1 = 360 degrees), added to the rotation.</summary>
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotate", "amount", true); }

    /// <summary>Shakes the rotation by up to "amount" degrees, dying away; back to the start rotation at the end.</summary>
    public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, args, "shake", "amount", true); }

    /// <summary>Removes every tween on the object, leaving it where it is.</summary>
    public static void Stop(GameObject target)
    {
        foreach (Component c in target.components.ToArray())
            if (c is iTween tween) tween.Kill();
    }

    static void Launch(GameObject target, Hashtable table, string kind, string vectorKey, bool relative)
    {
        Dictionary<string, object> args = Read(table);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.relative = relative;
        if (args.TryGetValue(vectorKey, out object v) && v != null)
        {
            tween.values = Vec(v);
            tween.hasX = tween.hasY = tween.hasZ = true;
        }
        if (args.TryGetValue("x", out object x)) { tween.values.x = Num(x); tween.hasX = true; }
        if (args.TryGetValue("y", out object y)) { tween.values.y = Num(y); tween.hasY = true; }
        if (args.TryGetValue("z", out object z)) { tween.values.z = Num(z); tween.hasZ = true; }
        if (args.TryGetValue("time", out object time)) tween.time = Num(time);
        if (args.TryGetValue("speed", out object speed)) tween.speed = Num(speed);
        if (args.TryGetValue("delay", out object delay)) tween.delayLeft = Num(delay);
        if (args.TryGetValue("islocal", out object local)) tween.isLocal = Convert.ToBoolean(local, CultureInfo.InvariantCulture);
        if (args.TryGetValue("easetype", out object ease))
        {
            if (ease is EaseType e) tween.easeType = e;
            else if (Enum.TryParse(ease?.ToString(), true, out EaseType named)) tween.easeType = named;
        }
        if (args.TryGetValue("looptype", out object loop))
        {
            if (loop is LoopType l) tween.loopType = l;
            else if (Enum.TryParse(loop?.ToString(), true, out LoopType named)) tween.loopType = named;
        }
        if (args.TryGetValue("oncomplete", out object method)) tween.onComplete = method?.ToString();
        if (args.TryGetValue("oncompletetarget", out object completeTarget))
        {
            tween.hasTarget = true;
            tween.onCompleteTarget = completeTarget as GameObject;
        }
    }

    // ---- Running on the engine's frames ----------------------------------------------------

    void Update()
    {
        if (done) return;
        float dt = Time.deltaTime;
        if (!running)
        {
            delayLeft -= dt;
            if (delayLeft > Epsilon) return;
            dt = Math.Max(0f, -delayLeft);
            Begin();
        }
        elapsed += dt;
        float duration = Duration();
        float t = duration > 0 ? elapsed / duration : 1f;
        if (loopType == LoopType.none)
        {
            if (t >= 1f - Epsilon) { Complete(); return; }
        }
        else if (loopType == LoopType.loop) t = duration > 0 ? t % 1f : 1f;
        else
        {
            t = duration > 0 ? t % 2f : 1f;
            if (t > 1f) t = 2f - t;
        }
        Apply(t);
    }

    /// <summary>Takes the start values and replaces a running tween of the same kind.</summary>
    void Begin()
    {
        running = true;
        foreach (Component c in gameObject.components.ToArray())
            if (c is iTween other && other != this && other.running && !other.done && other.kind == kind) other.Kill();
        from = Current();
        if (kind == "move" || kind == "scale")
            to = new Vector3(hasX ? values.x : from.x, hasY ? values.y : from.y, hasZ ? values.z : from.z);
        else if (kind == "rotate" && relative)
            to = from + values * 360f;
        else if (kind == "rotate")
            to = new Vector3(hasX ? from.x + Turn(from.x, values.x) : from.x,
                             hasY ? from.y + Turn(from.y, values.y) : from.y,
                             hasZ ? from.z + Turn(from.z, values.z) : from.z);
        else
            to = from;
    }

    /// <summary>The short way from one angle to another, in (-180, 180].</summary>
    static float Turn(float a, float b)
    {
        float d = (b - a) % 360f;
        if (d > 180f) d -= 360f;
        if (d <= -180f) d += 360f;
        return d;
    }

    float Duration()
    {
        if (speed <= 0) return time;
        float distance = kind == "shake" ? values.magnitude : (to - from).magnitude;
        return distance / speed;
    }

    Vector3 Current()
    {
        Transform tr = transform;
        switch (kind)
        {
            case "move": return isLocal ? tr.localPosition : tr.position;
            case "scale": return tr.localScale;
            default: return tr.localEulerAngles;
        }
    }

    /// <summary>Sets the value at progress t (0..1); at 1 the target itself.</summary>
    void Apply(float t)
    {
        Vector3 v;
        if (kind == "shake")
        {
            // A steady wobble within +-amount, dying away as t goes to 1.
            float wobble = (float)Math.Sin(elapsed * 2 * Math.PI * 10) * (1f - t);
            v = t >= 1f ? from : from + values * wobble;
        }
        else v = t >= 1f ? to : from + (to - from) * t;

        Transform tr = transform;
        Vector3 cur = Current();
        if (kind == "shake" || hasX) cur.x = v.x;
        if (kind == "shake" || hasY) cur.y = v.y;
        if (kind == "shake" || hasZ) cur.z = v.z;
        switch (kind)
        {
            case "move":
                if (isLocal) tr.localPosition = cur; else tr.position = cur;
                break;
            case "scale": tr.localScale = cur; break;
            default: tr.localEulerAngles = cur; break;
        }
    }

    void Complete()
    {
        Apply(1f);
        Kill();
        if (string.IsNullOrEmpty(onComplete)) return;
        GameObject receiver = hasTarget ? onCompleteTarget : gameObject;
        if (receiver) receiver.SendMessage(onComplete);
    }

    void Kill()
    {
        done = true;
        DestroyImmediate(this);
    }
}
