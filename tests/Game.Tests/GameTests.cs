/*
 * Plays the scene that Scene builds and checks the game through what Do changes: the scripts'
 * statics, Engine's live objects, the Status line and the lines written to the console. The
 * constructor points PlayerPrefs at a file in the temp folder and deletes it, seeds
 * UnityEngine.Random with 7, and captures Console output before NewRun, so the first frame's lines
 * are caught too. NewRun calls Engine.Clear, which empties the scene and resets the scripts'
 * statics, then builds a Scene. A test that needs statics set before the character wakes clears
 * and builds by hand instead. Private state of oddtouch and Engine is read by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's scene and the scripts' statics are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the scene that examples/Play builds, one thing the game does a test.</summary>
public class GameTests
{
    // Each decoration's template and the count that oddtouch keeps of it; the first six are the kinds
    // of levels 5 to 9.
    static readonly (string template, string count)[] Kinds =
    {
        ("stoneclone", "Stones"), ("meteorO", "meteors"), ("meteorOB", "meteorsB"), ("DiamondStoneO", "diamondstones"),
        ("DiamondDarkStoneO", "diamondblackStones"), ("UFOO", "UFOs"), ("DirtIslandO", "dirtislands"),
        ("DirtIslandOB", "flowerdirtislands"), ("glassblcokO", "glassblcoks"), ("glassblcokOB", "flowerglassblcoks"),
        ("CascleO", "cascles"), ("treeO", "trees"), ("treeOB", "treeBs"), ("waterIslandOB", "waterislands"),
    };

    readonly StringWriter output = new StringWriter();
    Scene scene;

    public GameTests()
    {
        // The assignment runs first, so the file deleted is the new path, and no level saved by an
        // earlier test is read back.
        File.Delete(PlayerPrefs.Path = Path.Combine(Path.GetTempPath(), "PlayerPrefs.tests.txt"));
        UnityEngine.Random.InitState(7);
        Console.SetOut(output);
        scene = NewRun();
    }

    static Scene NewRun()
    {
        Engine.Clear();
        return new Scene();
    }

    static GameObject[] Live(string name) => Engine.Objects.Where(o => o.name == name).ToArray();

    string[] Lines() => output.ToString().Split(Environment.NewLine);

    /// <summary>
    /// damage is private to oddtouch and holds the roll that the next click applies.
    /// </summary>
    int Damage() => (int)typeof(oddtouch).GetField("damage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scene.touch);

    float Face() => scene.touch.GetComponent<Animator>().GetFloat("emotion");

    [Fact]
    public void AClickTakesTheDamageRolledBeforeAndShowsItsNumberUnlessTheUIIsOpen()
    {
        // The first click leaves health at 300. From then on, each click subtracts the damage held
        // from the click before and rolls a new one.
        scene.Do("click");
        Assert.Equal(300, oddtouch.point);
        Assert.Contains("plays hit at volume 1", Lines());
        int rolled = Damage();
        scene.Do("click");
        Assert.Equal(300 - rolled, oddtouch.point);
        // The number shown is named by the damage: a roll of 3 gives Numbers[2], "Ncri".
        var number = Assert.Single(Live(Scene.Numbers[rolled - 1]));
        float y = number.transform.position.y;
        // 0.1 s is five frames, after which the number has risen.
        scene.Do("wait 0.1");
        Assert.True(number.transform.position.y > y);

        scene.Do("ui");
        // With the UI open, a click changes nothing: no health is lost, no object is added and no
        // line is printed.
        int sounds = Lines().Length, objects = Engine.Objects.Count;
        float health = oddtouch.point;
        scene.Do("click");
        Assert.Equal((health, objects, sounds), (oddtouch.point, Engine.Objects.Count, Lines().Length));
    }

    [Fact]
    public void NoHealthLevelsUpRefillsAndGrowsADecorationOfTheBand()
    {
        // The first click rolls a damage; health 1 then makes the second click the killing one.
        oddtouch.DieCount = 4;
        scene.Do("click");
        oddtouch.point = 1;
        scene.Do("click");
        Assert.Equal(100, oddtouch.point);
        // 120 frames after the kill the level is still 4. The 20 frames after that make it 5, with
        // 550 health, the new count text, and one flash and one unlock live.
        scene.Do("wait 2.4");
        Assert.Equal(4, oddtouch.DieCount);
        scene.Do("wait 0.4");
        Assert.Equal((5, 550f, 550f, "5"), (oddtouch.DieCount, oddtouch.point, oddtouch.saveVer, scene.count.Text.text));
        Assert.Single(Live("flashGO"));
        Assert.Single(Live("unlock"));
        // Exactly one kind has a live copy, it is one of the six named above, and its count has
        // risen to 1.
        var grown = Assert.Single(Kinds, kind => Live(kind.template).Length > 0);
        Assert.Contains(grown, Kinds.Take(6));
        Assert.Single(Live(grown.template));
        Assert.Equal(1, typeof(oddtouch).GetField(grown.count).GetValue(null));
    }

    [Fact]
    public void TheFaceFollowsHealth()
    {
        scene.Do("click");
        // Health is set, then a click reads the face: from 160 it shows 5, from 150 and 95 it
        // shows 4, and from 89 it shows 3.
        foreach (var (health, face) in new[] { (160f, 5f), (150f, 4f), (95f, 4f), (89f, 3f) })
        {
            oddtouch.point = health;
            scene.Do("click");
            Assert.Equal(face, Face());
        }
    }

    [Fact]
    public void EachLevelBandOpensTheNextDamage()
    {
        // Level 0 rolls from 1 to 4, and each step of five levels raises the top by one, reaching
        // 11 (the length of Numbers) at level 35. Each level gets 300 clicks at health 10000, so
        // that no click ends a level.
        int top = 4;
        foreach (int level in new[] { 0, 5, 10, 15, 20, 25, 30, 35 })
        {
            oddtouch.DieCount = level;
            var rolled = Enumerable.Range(0, 300).Select(_ =>
            {
                oddtouch.point = 10000;
                scene.Do("click");
                return Damage();
            }).ToList();
            Assert.Equal((1, top++), (rolled.Min(), rolled.Max()));
        }
    }

    [Fact]
    public void TheLevelIsSavedEachStepAndANewRunStartsAtItWithItsHealth()
    {
        oddtouch.DieCount = 1;
        // One frame is enough for the level to reach the file.
        scene.Do("wait 0.02");
        Assert.Contains("DieCount=1", File.ReadAllLines(PlayerPrefs.Path));
        scene = NewRun();
        scene.Do("click");
        // The new run reads level 1 back with 350 health. With 300 at level 0 and 550 at level 5
        // in the other tests, that fits 50 more per level.
        Assert.StartsWith("level 1 | health 350/350 | face 5 |", scene.Status());
    }

    [Fact]
    public void RStartsOverEscapeEndsTheRunAndUnknownLinesGetUsage()
    {
        oddtouch.DieCount = 3;
        oddtouch.point = 10;
        scene.Do("key R");
        Assert.Equal((0, 300f, 300f), (oddtouch.DieCount, oddtouch.point, oddtouch.saveVer));

        // "jump" and "music loud" each get Usage. "key Escape" is carried out and prints the one
        // status line, after which Quitting stops Play before "click" is read.
        scene.Play(new StringReader("jump\nmusic loud\nkey Escape\nclick\n"));
        Assert.Equal(2, Lines().Count(l => l == Scene.Usage));
        Assert.Single(Lines(), l => l.StartsWith("level "));
        // The rejected slider line left the music at its starting volume of 1.
        Assert.Equal(1, scene.music.bgm.volume);
    }

    [Fact]
    public void TheHeartScalesWithHealthAndBeats()
    {
        oddtouch.point = 150;
        // 45 frames at health 150 leave the heart at 0.4 and silent; 8 more frames bring the beat,
        // its sound and 0.5; 5 more shrink it back.
        scene.Do("wait 0.9");
        Assert.Equal(0.4f, scene.heart.transform.localScale.x, 3);
        Assert.DoesNotContain("plays heart at volume 1", Lines());
        scene.Do("wait 0.16");
        Assert.Equal(0.5f, scene.heart.transform.localScale.x, 3);
        Assert.Contains("plays heart at volume 1", Lines());
        scene.Do("wait 0.1");
        Assert.Equal(0.4f, scene.heart.transform.localScale.x, 3);
    }

    [Fact]
    public void TheSlidersSetTheVolumes()
    {
        scene.Do("music 0.3");
        scene.Do("effects 0.5");
        Assert.Equal((0.3f, 0.5f, 0.5f), (scene.music.bgm.volume, scene.effects.sound.volume, scene.effects.hurt.volume));
        scene.Do("click");
        Assert.Contains("plays hit at volume 0.5", Lines());
    }

    [Fact]
    public void TheUIButtonAndTheSettingToggleSwitch()
    {
        var renderer = scene.setting.GetComponent<Renderer>();
        // The first ui sets UI_On to 1 with the toggle fully opaque. A second ui returns UI_On to
        // 0, setting then hides the toggle, and a second setting shows it again.
        scene.Do("ui");
        Assert.Equal((1, 1f), (UI_On_Manger.UI_On, renderer.material.color.a));
        scene.Do("ui");
        scene.Do("setting");
        Assert.Equal((0, 0f), (UI_On_Manger.UI_On, renderer.material.color.a));
        scene.Do("setting");
        Assert.Equal(1, renderer.material.color.a);
    }

    [Fact]
    public void TheCamIsOnOnlyWhileFIsHeld()
    {
        // The cam follows F across frames: the click's frame leaves it on, and release turns it
        // off within its own frame.
        scene.Do("hold F");
        Assert.True(scene.objects.cam.active);
        scene.Do("click");
        Assert.True(scene.objects.cam.active);
        scene.Do("release F");
        Assert.False(scene.objects.cam.active);
    }

    [Fact]
    public void DecorationsDriftPatrolAndStayUpright()
    {
        var stone = GameObject.Instantiate(scene.touch.stoneclone, new Vector3(0, 0, 0), new Quaternion());
        var meteor = GameObject.Instantiate(scene.touch.meteorOB, new Vector3(0, 0, 0), new Quaternion());
        var tree = GameObject.Instantiate(scene.touch.treeO, new Vector3(0, 3, 0), Quaternion.Euler(new Vector3(0, 0, 30)));
        // Ten frames in, the stone drifts at 0.6 across and at -0.4, 0 or 0.4 vertically and has
        // moved, and the tree placed at a 30 degree tilt stands upright.
        scene.Do("wait 0.2");
        var drift = stone.GetComponent<Rigidbody2D>().velocity;
        Assert.Equal(0.6f, Math.Abs(drift.x));
        Assert.Contains(drift.y, new[] { -0.4f, 0f, 0.4f });
        Assert.NotEqual(0, stone.transform.position.x);
        Assert.Equal(0, tree.transform.rotation.eulerAngles.z);

        // The meteor moves at 0.2 one way or the other, keeps that direction for 5 frames, then
        // reverses within 2 frames of a block placed 2.4 ahead of it at height -1.
        float way = meteor.GetComponent<Rigidbody2D>().velocity.x;
        Assert.Equal(0.2f, Math.Abs(way));
        scene.Do("wait 0.1");
        Assert.Equal(way, meteor.GetComponent<Rigidbody2D>().velocity.x);
        GameObject.Instantiate(scene.touch.glassblcokO, new Vector3(meteor.transform.position.x + Math.Sign(way) * 2.4f, -1, 0), new Quaternion());
        scene.Do("wait 0.04");
        Assert.Equal(-way, meteor.GetComponent<Rigidbody2D>().velocity.x);

        // Four 40 s rerolls later the stone still waits on no more than its two rerolls and its rise.
        scene.Do("wait 160");
        // The invokes list is private to Engine and is read by reflection after 8000 frames.
        var invokes = (System.Collections.Generic.List<(MonoBehaviour target, string method, double due)>)typeof(Engine)
            .GetField("invokes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Assert.InRange(invokes.Count(i => i.target.gameObject == stone), 1, 3);
    }

    [Fact]
    public void EffectsFadeAndEnd()
    {
        var rest = new Vector3(1, 1.124121f, 1);
        // Three frames in, the character's scale differs from the rest value Scene gives it; 15
        // more frames restore it.
        scene.Do("wait 0.06");
        Assert.NotEqual(rest, scene.touch.transform.localScale);
        scene.Do("wait 0.3");
        Assert.Equal(rest, scene.touch.transform.localScale);

        var flash = Assert.Single(Live("flashGO"));
        // The flash made at the start has faded to alpha 0 after 85 more frames, yet stays live
        // until 3 frames later.
        scene.Do("wait 1.7");
        Assert.Equal(0, flash.GetComponent<Renderer>().material.color.a, 3);
        Assert.Contains(flash, Engine.Objects);
        scene.Do("wait 0.06");
        Assert.DoesNotContain(flash, Engine.Objects);

        // A "Bcri" copy tilted 45 degrees is within 10 degrees of upright after 6 frames, nearly
        // transparent after 43 more, and gone on the next.
        var number = GameObject.Instantiate(scene.touch.Bcri, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 45)));
        scene.Do("wait 0.12");
        Assert.InRange(number.transform.rotation.eulerAngles.z, -10, 10);
        scene.Do("wait 0.86");
        Assert.InRange(number.GetComponent<Renderer>().material.color.a, 0, 0.05f);
        Assert.Contains(number, Engine.Objects);
        scene.Do("wait 0.02");
        Assert.DoesNotContain(number, Engine.Objects);
    }

    [Fact]
    public void TheWeaponButtonLogs()
    {
        scene.Do("weapon");
        // The button logs the line "d" through Debug.Log, which writes to the captured console.
        Assert.Contains("d", Lines());
    }

    [Fact]
    public void ACharacterWakingWithDecorationsSpawnsAllOfEachKindAndKeepsTheirCounts()
    {
        // Cleared by hand rather than through NewRun, so that the counts of 2 set below survive
        // into the new Scene, whose character then wakes with them.
        Engine.Clear();
        foreach (var kind in Kinds)
            typeof(oddtouch).GetField(kind.count).SetValue(null, 2);
        scene = new Scene();
        // Each kind has two live copies, and its count still reads 2.
        Assert.All(Kinds, kind => Assert.Equal((2, 2), (Live(kind.template).Length, (int)typeof(oddtouch).GetField(kind.count).GetValue(null))));
    }
}
