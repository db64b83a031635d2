/*
 * These tests play scene "01" through Player.Run lines, then read positions, component states, the
 * stored delay and the last frame's GUI draws. Begin reloads the scene and resets the delay, so
 * each scenario starts from the same objects and settings. A test can call Begin again midway to
 * check a second case from a fresh scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its objects in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays scene "01" as player/ builds it, by frames as player/ runs them.</summary>
public class JobTests
{
    static void Begin()
    {
        // PlayerPrefs survives scene loads and earlier tests. The delay is set before Start so the
        // fresh scene reads 0.
        PlayerPrefs.SetFloat("delay", 0);
        Player.Start();
    }

    static void Run(params string[] lines)
    {
        foreach (var line in lines) Player.Run(line);
    }

    /// <summary>Starts the cube, turns it to +z in time and runs on past the end of the route.</summary>
    static readonly string[] Route = { "Space", "wait 20", "Space", "wait 150" };

    static GameObject Find(string name) => GameObject.Find(name);
    static cube Cube => Find("Cube").GetComponent<cube>();
    static Vector3 At(string name) => Find(name).transform.position;
    static int Count(string name) => Engine.Objects.Count(o => o.name == name);
    /// <summary>
    /// A label must match both its text and its exact rect y, and its alpha must be above 0, which
    /// is the same filter Player.Show uses. Drawn is cleared every frame, so this sees only the
    /// last frame.
    /// </summary>
    static bool Shown(string text, float y) => Engine.Drawn.Any(d => d.text == text && d.rect.y == y && d.color.a > 0);
    /// <summary>
    /// The default of -1 tells a missing key apart from a stored 0.
    /// </summary>
    static float Delay => PlayerPrefs.GetFloat("delay", -1);

    [Fact]
    public void SpaceStartsTheCubeAndEachSpaceOrClickTurnsIt()
    {
        Begin();
        Run("wait 1", "M");
        Assert.Equal(0.1f, At("Cube").x, 3);
        Run("N", "Space", "");
        Assert.Equal(0.26f, At("Cube").x, 3);
        Run("M", "click 5 5", "");
        Assert.Equal(new[] { 0.78f, 0.26f }, new[] { At("Cube").x, At("Cube").z }, new FloatNear());

        // Space and a click in one frame turn it twice, so it starts along +z.
        Begin();
        Run("Space click 5 5", "");
        Assert.Equal(new[] { 0f, 0.26f }, new[] { At("Cube").x, At("Cube").z }, new FloatNear());
    }

    [Fact]
    public void RunningIntoTheObstacleKillsTheCube()
    {
        Begin();
        Run("Space", "wait 60");
        Assert.Equal(0, Cube.alive);
        // The obstacle at x 13 and the cube both have scale 1, so Overlap first holds once the
        // cube's x passes 12. The test expects the cube to stop at 12.22, its first position
        // beyond that.
        Assert.Equal(12.22f, At("Cube").x, 3);
        Assert.True(Find("other/diesound").GetComponent<AudioSource>().enabled);
        Assert.False(Find("Cube").GetComponent<tail>().enabled);
        Assert.True(Find("Sign").GetComponent<MeshRenderer>().enabled);
        // The Sign starts at (6, 1, 3), so the test expects it raised by 5 in y only.
        Assert.Equal(new[] { 6f, 6f, 3f }, new[] { At("Sign").x, At("Sign").y, At("Sign").z }, new FloatNear());
    }

    [Fact]
    public void TheDeathMenuStoresTheDelayAndRestarts()
    {
        Begin();
        Run("Space", "wait 60", "click 1500 400", "click 1500 400", "click 100 400");
        Assert.Equal(0.1f, Delay, 3);
        Run("click 800 700");
        Assert.Equal(0f, Delay);
        Run("click 1500 400", "click 800 200", "wait 1");
        Assert.Equal(1, Cube.alive);
        Assert.Equal(0.1f, At("Cube").x, 3);

        var before = Find("Cube");
        Run("Space", "R");
        // Load rebuilds every object, so a restart shows up as a new Cube instance.
        Assert.NotSame(before, Find("Cube"));
        Assert.Equal(0, Cube.turn);
    }

    [Fact]
    public void TheTriggersTurnTheCubeOnceEach()
    {
        Begin();
        Run("Space", "wait 20", "Space");
        var log = new List<(float turn, Vector3 at)>();
        for (int i = 0; i < 150; i++)
        {
            Run("");
            log.Add((Cube.turn, At("Cube")));
        }
        // The cube's box meets "Turn" once z passes 9, and "Turn 2" once x passes 19.
        int first = log.FindIndex(l => l.at.z > 9), second = log.FindIndex(l => l.at.x > 19);
        // Turn spans z 9.5 to 10.5 and the cube is 1 deep, so Overlap first holds once z passes 9.
        Assert.Equal(new float[] { 2, 3 }, new[] { log[first + 1].turn, log[first + 2].turn });
        Assert.Equal(new float[] { 3, 4 }, new[] { log[second + 2].turn, log[second + 3].turn });
        Assert.Equal(4, log.Last().turn);
    }

    [Fact]
    public void TheTrailMarkersAndNotesFollowTheTurns()
    {
        Begin();
        Run("Space", "wait 10");
        // After ten frames of running, one tail01 piece is expected per frame, but only one marker
        // and one note.
        Assert.Equal(new[] { 10, 1, 1 }, new[] { Count("tail01(Clone)"), Count("point(Clone)"), Count("yinfuu(Clone)") });
        var piece = Engine.Objects.Last(o => o.name == "tail01(Clone)").transform.position;
        Assert.Equal(new[] { At("Cube").x - 0.5f, At("Cube").z }, new[] { piece.x, piece.z }, new FloatNear());
        Assert.Equal(0, Find("Earphone").transform.eulerAngles.y);

        Run("Space", "wait 5");
        Assert.Equal(new[] { 5, 2, 2 }, new[] { Count("tail02(Clone)"), Count("point(Clone)"), Count("yinfuu(Clone)") });
        piece = Engine.Objects.Last(o => o.name == "tail02(Clone)").transform.position;
        Assert.Equal(new[] { At("Cube").x, At("Cube").z - 0.5f }, new[] { piece.x, piece.z }, new FloatNear());
        Assert.Equal(90, Find("Earphone").transform.eulerAngles.y);
    }

    [Fact]
    public void TheCamerasFollowAndMirror()
    {
        Begin();
        // The offset is read before any frame, from the scene's own positions.
        var offset = At("Camera") - At("Cube");
        Run("Space", "wait 5");
        var before = At("Camera");
        Run("");
        // The test expects the camera to close 2 per cent of the gap to its follow point in one
        // frame.
        var expected = Vector3.Lerp(before, At("Cube") + offset, 0.02f);
        Assert.Equal(new[] { expected.x, expected.y, expected.z }, new[] { At("Camera").x, At("Camera").y, At("Camera").z }, new FloatNear());

        // Perspective gives m00 = (1 / tan 30°) · 900 / 1600 ≈ 1.732 · 0.5625 ≈ 0.974. The mirror
        // camera is expected to hold -0.974 on each of the next two frames.
        float x = Find("Camera").GetComponent<Camera>().projectionMatrix.m00;
        foreach (var line in new[] { "", "" })
        {
            Run(line);
            Assert.Equal(-x, Find("Mirror Camera").GetComponent<Camera>().projectionMatrix.m00, 4);
            Assert.False(GL.invertCulling);
        }

        // Without a usable shader the grayscale effect turns itself off.
        Begin();
        // The shader is cleared before any frame runs, so Start is the first to see null.
        Find("Camera").GetComponent<heibaii>().curShader = null;
        Run("");
        Assert.False(Find("Camera").GetComponent<heibaii>().enabled);
    }

    [Fact]
    public void TheMusicStartsAtTheFirstSpaceOrClick()
    {
        foreach (var input in new[] { "Space", "click 5 5" })
        {
            // Each input gets a fresh scene, so the Music is off again before the second input.
            Begin();
            Run("");
            Assert.False(Find("Music").GetComponent<AudioSource>().enabled);
            Run(input);
            Assert.True(Find("Music").GetComponent<AudioSource>().enabled);
        }
    }

    [Fact]
    public void TheSceneryRisesAsTheCubeNearsIt()
    {
        Begin();
        Run("wait 1");
        Assert.Equal(new[] { 0f, 0f, 0f, -2f, 1000f }, Scenery());
        Run("T");
        // A single T frame is expected to lift the Tower from 1000 to 800.
        Assert.Equal(800, At("Tower").y);

        Run("Space", "wait 20", "Space");
        float column = 0;
        for (int i = 0; i < 150; i++)
        {
            Run("");
            // The column's height is tracked as a running maximum because it ends at 1 and peaks
            // at 2.2 along the way.
            column = System.Math.Max(column, Scenery()[2]);
        }
        var end = Scenery();
        Assert.InRange(end[0], 4f, 4.4f);
        Assert.InRange(end[1], 4f, 4.1f);
        Assert.Equal(2.2f, column, 3);
        Assert.Equal(new[] { 1f, 0f }, new[] { end[2], end[3] }, new FloatNear());
    }

    /// <summary>The heights of blockani's, cubeani's and cubeeani's blocks, lastsani's y and T's y.</summary>
    static float[] Scenery() => new[]
    {
        Find("Block").transform.localScale.y, Find("Pillar").transform.localScale.y, Find("Column").transform.localScale.y,
        At("Last").y, At("Tower").y,
    };

    [Fact]
    public void TheRoutesEndShowsTheCredits()
    {
        Begin();
        Run(Route);
        Assert.False(Find("Camera").GetComponent<heibaii>().enabled);
        Assert.Equal("plane 1", Find("other/planeall/Plane (7)").GetComponent<MeshRenderer>().material.name);
        Assert.False(Find("wallll").GetComponent<MeshRenderer>().enabled);
        Assert.True(Shown("music by Melnozo", 562), "bianse's credits");
        Assert.True(Shown("music by Melnozo", 512), "congrats' credits");
        Assert.Equal(1, Cube.alive);

        // Only a collision with "Cube" starts congrats' fade.
        Begin();
        // The Ball has a Rigidbody and a non-trigger box placed at Congrats' position, so Contacts
        // does send both objects OnCollisionEnter. What this checks is that congrats ignores a
        // collider not named Cube, not that no contact happens.
        var ball = new GameObject("Ball");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        ball.transform.position = At("Congrats");
        Run("wait 5");
        Assert.False(Shown("music by Melnozo", 512));
    }

    class FloatNear : IEqualityComparer<float>
    {
        /// <summary>
        /// This allows a tolerance of 0.001. GetHashCode returns 0 for every float, so all
        /// comparisons fall through to Equals.
        /// </summary>
        public bool Equals(float a, float b) => System.Math.Abs(a - b) < 1e-3;
        public int GetHashCode(float f) => 0;
    }
}
