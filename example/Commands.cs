/*
 * Turns one typed line into an action on the scene. The words frames, mouse and show run frames,
 * set the held mouse state or describe an object. Any other first word names a script type, and
 * the second word names the method to call on it by reflection, with the remaining words converted
 * to that method's parameter types. Every failure comes back as a 'cannot run' line rather than an
 * exception, so the caller can carry on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The typed commands that stand for clicks, the engine's mouse and trigger messages, frames and a
/// look at an object's state.
/// </summary>
public static class Commands {

    /// <summary>
    /// Runs one command line and returns the line to print, or null.
    /// </summary>
    public static string Run(string line) {

        // Removing empty entries makes repeated spaces harmless. A blank line gives no words, so
        // FirstOrDefault yields null and the line does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try {
            switch (words.FirstOrDefault()) {
                case null:
                    return null;
                case "frames":
                    // A count of zero or less runs no frame. A missing or non-numeric count
                    // throws, and the catch below reports it.
                    for (int i = int.Parse(words[1], CultureInfo.InvariantCulture); i > 0; i--) {
                        Engine.Frame(Scene.FrameTime);
                    }
                    return null;
                case "mouse":
                    // The state stays in Input until the next mouse line, so a held button keeps
                    // acting in every later frame. The wheel is 0 when it is left out.
                    Input.SetMouse(int.Parse(words[1], CultureInfo.InvariantCulture), Number(words[2]), Number(words[3]),
                                   words.Length > 4 ? Number(words[4]) : 0f);
                    return null;
                case "show":
                    return Show(Find(words[1]));
            }
            // The first match in object order, then component order, is taken. Inactive objects
            // and disabled scripts are searched too, so only the first of several scripts of one
            // type can be reached.
            MonoBehaviour script = Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>())
                .FirstOrDefault(s => s.GetType().Name == words[0]) ?? throw new ArgumentException("no script " + words[0]);
            MethodInfo method = script.GetType().GetMethod(words.ElementAtOrDefault(1) ?? "",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new ArgumentException(words[0] + " has no method " + words.ElementAtOrDefault(1));
            ParameterInfo[] parameters = method.GetParameters();
            // The count must match exactly, so optional parameters must be given as well.
            if (parameters.Length != words.Length - 2) {
                throw new ArgumentException(method.Name + " takes " + parameters.Length + " arguments");
            }
            // For example, 'TriggerCode OnTriggerEnter Tongue_Collider' passes the Collider
            // component of Tongue_Collider.
            method.Invoke(script, parameters.Select((p, i) => Argument(words[i + 2], p.ParameterType)).ToArray());
            return null;
        } catch (Exception e) {
            // Invoke wraps an exception thrown inside the called method, so its inner exception
            // carries the script's own message.
            return "cannot run '" + line + "': " + (e is TargetInvocationException ? e.InnerException : e).Message;
        }
    }

    /// <summary>
    /// Any object of the scene by name, inactive ones too, as an Inspector reference holds them.
    /// </summary>
    public static GameObject Find(string name) {
        // With duplicate names, the object created first wins.
        return Engine.objects.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);
    }

    static float Number(string word) {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Ints and floats are parsed with the invariant culture. Any other word names an object, which
    /// is passed whole or as its first component of the wanted type or a subtype.
    /// </summary>
    static object Argument(string word, Type type) {
        if (type == typeof(int)) return int.Parse(word, CultureInfo.InvariantCulture);
        if (type == typeof(float)) return Number(word);
        GameObject target = Find(word);
        if (type == typeof(GameObject)) return target;
        return target.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType)
            ?? throw new ArgumentException(word + " has no " + type.Name);
    }

    static string Show(GameObject target) {
        Transform t = target.transform;
        List<string> parts = new List<string> {
            target.name + (target.activeSelf ? " active" : " inactive"),
            Values("position", t.position.x, t.position.y, t.position.z),
            Values("rotation", t.rotation.x, t.rotation.y, t.rotation.z, t.rotation.w),
            Values("scale", t.localScale.x, t.localScale.y, t.localScale.z)
        };
        // The Transform is skipped because its values were already added as position, rotation and
        // scale.
        foreach (Component c in target.GetComponents<Component>().Where(c => c != t)) {
            string state = c switch {
                AudioSource s => s.isPlaying ? "playing" : s.isPaused ? "paused" : "stopped",
                Animation a => "played " + (a.played ?? "nothing"),
                Animator a => string.Join(" ", a.bools.Select(b => b.Key + "=" + b.Value)),
                Renderer r => Values("alpha", r.material.color.a),
                Scrollbar s => Values("value", s.value),
                _ => ""
            };
            // Only Behaviours carry the enabled flag, so a Renderer or Scrollbar gets no prefix.
            if (c is Behaviour b) state = (b.enabled ? "enabled " : "disabled ") + state;
            // Trim drops the trailing space of an empty state, giving just 'Collider', for
            // example.
            parts.Add((c.GetType().Name + " " + state).Trim());
        }
        return string.Join("; ", parts);
    }

    /// <summary>
    /// This prints up to four decimals with no trailing zeros, so the camera's starting position is
    /// shown as position (0, 1, -10).
    /// </summary>
    static string Values(string name, params float[] values) {
        return name + " (" + string.Join(", ", values.Select(v => v.ToString("0.####", CultureInfo.InvariantCulture))) + ")";
    }
}
