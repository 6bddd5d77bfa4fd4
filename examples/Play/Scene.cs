// Does Unity's part for the game and no more: builds the scene from src/'s scripts with their fields
// filled, as the editor would, turns typed commands into clicks, keys and button presses, runs frames
// and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;

/// <summary>
/// Holds one running game: the constructor builds and registers the objects and runs one frame, Do
/// turns a command into engine input plus frames, Status reads the state back, and Play joins them
/// over a reader with one status or Usage line per input line.
/// </summary>
public class Scene
{
    /// <summary>
    /// Play prints this in place of a status for any line that Do rejects.
    /// </summary>
    public const string Usage = "usage: click | key R|Escape | hold F | release F | ui | setting | weapon | music V | effects V | wait S";

    /// <summary>oddtouch's hit numbers, by damage from 1 up.</summary>
    public static readonly string[] Numbers = { "crush", "Scri", "Ncri", "Bcri", "BScri", "Rcri", "BRcri", "EightC", "NineC", "TenC", "ElvenC" };

    public readonly oddtouch touch;
    public readonly hart heart;
    public readonly KiLL_cound count;
    public readonly Audio_manger music;
    public readonly effect_manger effects;
    public readonly UI_On_Manger ui;
    public readonly UI1 setting;
    public readonly weponob weapon;
    public readonly objectmanger objects;
    /// <summary>
    /// The objects the constructor registers; Status takes them out of Engine's list so that only
    /// objects added later, such as Instantiate copies, are listed.
    /// </summary>
    readonly List<GameObject> own = new List<GameObject>();

    public Scene()
    {
        var character = new GameObject("character");
        character.transform.localScale = new Vector3(1, 1.124121f, 1);
        touch = character.AddComponent<oddtouch>();
        character.AddComponent<oddemotion>();
        character.AddComponent<Animator>();
        // This same source also becomes effects.sound below, so the effects value reaches the hit
        // sound.
        touch.sound = character.AddComponent<AudioSource>();
        touch.hit = new AudioClip { name = "hit" };
        for (int i = 0; i < Numbers.Length; i++)
        {
            var number = Template(Numbers[i]);
            number.AddComponent<point>();
            number.AddComponent<Rigidbody2D>();
            number.AddComponent<Renderer>();
            // Index i stands for damage i + 1, so damage 4 ("Bcri") and above also carries a
            // critical script.
            if (i + 1 >= 4)
                number.AddComponent<critical>();
        }
        var flashGO = Template("flashGO");
        flashGO.AddComponent<flash>();
        flashGO.AddComponent<Renderer>();
        foreach (var name in new[] { "stoneclone", "meteorO", "DiamondStoneO", "DiamondDarkStoneO", "UFOO", "CascleO" })
        {
            var stone = Template(name);
            stone.AddComponent<stonemove>();
            stone.AddComponent<Rigidbody2D>();
        }
        var meteorOB = Template("meteorOB");
        meteorOB.AddComponent<BstoneMove>();
        meteorOB.AddComponent<Rigidbody2D>();
        foreach (var name in new[] { "treeO", "treeOB", "DirtIslandO", "DirtIslandOB", "waterIslandOB" })
            Template(name).AddComponent<islandmove>();
        foreach (var name in new[] { "glassblcokO", "glassblcokOB" })
        {
            var block = Template(name);
            // NameToLayer gives "block" a layer number of its own, and a mask built later from the
            // same name matches it, which lets a raycast find these blocks.
            block.layer = LayerMask.NameToLayer("block");
            block.AddComponent<BoxCollider2D>();
        }
        Template("unlock").AddComponent<Rigidbody2D>();

        heart = new GameObject("heart").AddComponent<hart>();
        heart.Sound = heart.gameObject.AddComponent<AudioSource>();
        heart.heart = new AudioClip { name = "heart" };
        count = new GameObject("kill count").AddComponent<KiLL_cound>();
        count.Text = count.gameObject.AddComponent<TextMeshProUGUI>();
        music = new GameObject("music").AddComponent<Audio_manger>();
        music.bgm = music.gameObject.AddComponent<AudioSource>();
        effects = new GameObject("effects").AddComponent<effect_manger>();
        effects.sound = touch.sound;
        // The effects manager is handed both the character's and the heart's sources, so one
        // effects value can set the volume of both.
        effects.hurt = heart.Sound;
        ui = new GameObject("UI button").AddComponent<UI_On_Manger>();
        setting = new GameObject("setting toggle").AddComponent<UI1>();
        setting.gameObject.AddComponent<Renderer>();
        weapon = new GameObject("weapon button").AddComponent<weponob>();
        objects = new GameObject("objects").AddComponent<objectmanger>();
        // The cam starts inactive; Status prints it as on or off.
        objects.cam = new GameObject("cam") { active = false };
        // Only these ten objects enter the engine. The templates made by Template stay out, so
        // their scripts never run and they can show up in the scene only as copies.
        foreach (var gameObject in new[] { character, heart.gameObject, count.gameObject, music.gameObject, effects.gameObject, ui.gameObject, setting.gameObject, weapon.gameObject, objects.gameObject, objects.cam })
        {
            own.Add(gameObject);
            Engine.Add(gameObject);
        }
        // The first frame is up, its Starts run, before anything can be pressed.
        Engine.Frame();
    }

    /// <summary>The prefab that fills oddtouch's field of that name, made on first use.</summary>
    GameObject Template(string field)
    {
        // field must name a public instance GameObject field of oddtouch. The first call for a
        // name creates and stores the object, and later calls return that same one.
        var prefab = typeof(oddtouch).GetField(field);
        if (prefab.GetValue(touch) == null)
            prefab.SetValue(touch, new GameObject(field));
        return (GameObject)prefab.GetValue(touch);
    }

    public void Play(TextReader input)
    {
        // Reading stops at the end of input or once Engine.Quitting is set, so no line after one
        // that quits is carried out.
        for (string line; !Engine.Quitting && (line = input.ReadLine()) != null;)
            Console.WriteLine(Do(line) ? Status() : Usage);
    }

    /// <summary>Carries out one typed command; false, and nothing done, for one it does not know.</summary>
    public bool Do(string line)
    {
        // Dropping empty entries tolerates extra spaces: "  key   R " becomes the words key and R
        // and matches "key R" once rejoined below.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float value = 0;
        // Only a two-word line can carry a number. The invariant culture reads "0.5" the same
        // everywhere, and NaN or infinity leave number false.
        bool number = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value) && float.IsFinite(value);
        switch (string.Join(" ", words))
        {
            case "click": Engine.Click(); break;
            case "key R": Engine.Press(KeyCode.R); break;
            case "key Escape": Engine.Press(KeyCode.Escape); break;
            case "hold F": Engine.Hold(KeyCode.F, true); break;
            case "release F": Engine.Hold(KeyCode.F, false); break;
            case "ui": ui.UISet(); break;
            case "setting": setting.Onclick(); break;
            case "weapon": weapon.OnClickButton(); break;
            default:
                // For example, "music loud" fails on the number, and "click 2" parses but names no
                // slider or wait, so both return false.
                if (!number)
                    return false;
                // A slider's value stays within its range of 0 to 1.
                if (words[0] == "music")
                    music.SetMusicVoulum(Math.Clamp(value, 0, 1));
                else if (words[0] == "effects")
                    effects.SetMusicVoulum(Math.Clamp(value, 0, 1));
                else if (words[0] == "wait")
                {
                    // Runs value / 0.02 frames, rounded. For example, "wait 0.1" gives 5 frames;
                    // "wait 0.01" rounds 0.5 to even, giving 0; a negative value runs none. The
                    // early return skips the frame below, so wait adds exactly those frames.
                    for (int i = 0; i < Math.Round(value / 0.02); i++)
                        Engine.Frame();
                    return true;
                }
                else
                    return false;
                break;
        }
        // Every other accepted command is followed by one frame, in which the scripts see the
        // click or key before the end of that frame clears it.
        Engine.Frame();
        return true;
    }

    public string Status()
    {
        // Groups by name what is live but not owned, in ordinal order, for example "crush x1,
        // flashGO x1".
        var spawned = Engine.Objects.Except(own).GroupBy(o => o.name).OrderBy(g => g.Key, StringComparer.Ordinal).Select(g => g.Key + " x" + g.Count());
        // Invariant formatting keeps a decimal point in the volumes, and the heart's scale shows
        // two decimals.
        return string.Create(CultureInfo.InvariantCulture,
            $"level {count.Text.text} | health {oddtouch.point}/{oddtouch.saveVer} | face {touch.GetComponent<Animator>().GetFloat("emotion")} | heart {heart.transform.localScale.x:0.00} | ui {UI_On_Manger.UI_On} | setting {UI1.setting} | cam {(objects.cam.active ? "on" : "off")} | music {music.bgm.volume} | effects {touch.sound.volume} | objects: {string.Join(", ", spawned)}");
    }
}
