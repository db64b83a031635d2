// The host's part that Unity's player does for a built game: it builds scene "01" and runs it on
// frames read from standard input, one line a frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Player
{
    static void Main()
    {
        Start();
        for (string line; (line = Console.ReadLine()) != null;) Console.Write(Run(line));
    }

    /// <summary>Registers scene "01" and loads it.</summary>
    public static void Start()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Scenes["01"] = Scene01;
        Engine.Load("01");
    }

    /// <summary>
    /// Key names and/or "click X Y" run one frame with that input; an empty line is a frame with no
    /// input; "wait N" is N such frames; "show" runs no frame and returns the screen.
    /// </summary>
    public static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.FirstOrDefault() == "show") return Show();
        if (words.FirstOrDefault() == "wait")
        {
            for (int n = int.Parse(words[1]); n > 0; n--) Engine.Frame(new KeyCode[0], null);
            return "";
        }
        var keys = new List<KeyCode>();
        (float, float)? click = null;
        for (int i = 0; i < words.Length; i++)
            if (words[i] == "click") { click = (float.Parse(words[i + 1]), float.Parse(words[i + 2])); i += 2; }
            else keys.Add(Enum.Parse<KeyCode>(words[i]));
        Engine.Frame(keys, click);
        return "";
    }

    static string Show()
    {
        var s = new StringBuilder($"frame {Engine.FrameCount}\n");
        foreach (var group in Engine.Objects.GroupBy(Path))
        {
            var o = group.Last();
            var t = o.transform;
            s.Append($"{group.Key}{(group.Count() > 1 ? $" x{group.Count()}" : "")} at {t.position} scale {t.localScale} angles {t.eulerAngles}:");
            foreach (var c in o.GetComponents<Component>())
            {
                s.Append($" {c.GetType().Name}");
                if (c is Behaviour b) s.Append(b.enabled ? " on" : " off");
                if (c is MeshRenderer r) s.Append($" ({r.material?.name})");
                if (c is Camera cam) s.Append($" (x scale {cam.projectionMatrix.m00:0.###})");
                s.Append(',');
            }
            s.Length--;
            s.Append('\n');
        }
        foreach (var (rect, text, color) in Engine.Drawn.Where(d => d.color.a > 0))
            s.Append($"GUI \"{text}\" at {rect} alpha {color.a:0.##}\n");
        return s.Append($"delay {PlayerPrefs.GetFloat("delay", 0f)}\n").ToString();
    }

    static string Path(GameObject o) => o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;

    /// <summary>Scene "01" in its plainest working form, under the names that the scripts look up.</summary>
    public static void Scene01()
    {
        var other = Make("other", 0, 0, 0);
        Make("diesound", 0, 0, 0, other, typeof(AudioSource)).GetComponent<AudioSource>().enabled = false;
        Make("tail01", 0, -10, 0, other);
        Make("tail02", 0, -10, 0, other);
        Make("yinfuu", 0, -10, 0, other);
        var marker = Make("point", 0, -10, 0, other);
        Make("Plane (7)", 10, 0, 10, Make("planeall", 0, 0, 0, other), typeof(MeshRenderer))
            .GetComponent<MeshRenderer>().material = new Material(Shader.Find("Standard")) { name = "plane" };
        Make("wallll", 10, 2, 30, null, typeof(MeshRenderer));
        Make("Music", 0, 0, 0, null, typeof(audio), typeof(AudioSource)).GetComponent<AudioSource>().enabled = false;
        Make("Earphone", -2, 1, -2, null, typeof(earphone));
        Make("Sign", 6, 1, 3, null, typeof(aoomo), typeof(MeshRenderer)).GetComponent<MeshRenderer>().enabled = false;
        Make("GameManager", 0, 0, 0, null, typeof(game), typeof(delay));
        Make("Tower", -5, 0, 15, null, typeof(T));

        // The cube starts along +x; the obstacle ahead kills it unless the player turns it to +z in time.
        Make("Cube", 0, 0.5f, 0, null, typeof(cube), typeof(tail), typeof(turnpoints), typeof(Rigidbody), typeof(Collider))
            .GetComponent<turnpoints>().points = marker;
        Make("Camera", -6, 10, -8, null, typeof(Camera), typeof(camera), typeof(heibaii))
            .GetComponent<heibaii>().curShader = Shader.Find("Custom/heibai");
        Make("Mirror Camera", -6, 10, 30, null, typeof(MirrorFlipCamera)).GetComponent<MirrorFlipCamera>().flipHorizontal = true;
        Make("Obstacle", 13, 0.5f, 0, null, typeof(Collider)).tag = "obstacle";

        // Triggers that turn the cube to +x across the whole width of its +z run, then back to +z.
        Scale(Make("Turn", 1.5f, 0.5f, 10, null, typeof(autoo2), typeof(Collider)), 24, 1, 1).GetComponent<Collider>().isTrigger = true;
        Scale(Make("Turn 2", 20, 0.5f, 9.6f, null, typeof(autooo), typeof(Collider)), 1, 1, 4).GetComponent<Collider>().isTrigger = true;

        Scale(Make("Block", 6, 0, -3, null, typeof(blockani)), 1, 2, 1);
        Scale(Make("Pillar", 10, 0, 14, null, typeof(cubeani)), 2, 4, 2);
        Scale(Make("Column", 16, 0, 7, null, typeof(cubeeani)), 1, 2, 1);
        Scale(Make("Last", 23, 0, 14, null, typeof(lastsani)), 1, 2, 1);

        // The route's end: the credits trigger, then the box that the cube runs into.
        Scale(Make("End", 20, 0.5f, 16, null, typeof(bianse), typeof(Collider)), 4, 1, 1).GetComponent<Collider>().isTrigger = true;
        Scale(Make("Congrats", 20, 0.5f, 20, null, typeof(congrats), typeof(Collider)), 4, 1, 1);
    }

    static GameObject Make(string name, float x, float y, float z, GameObject parent = null, params Type[] parts)
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        o.transform.localPosition = new Vector3(x, y, z);
        foreach (var part in parts) o.AddComponent(part);
        return o;
    }

    static GameObject Scale(GameObject o, float x, float y, float z)
    {
        o.transform.localScale = new Vector3(x, y, z);
        return o;
    }
}
