// A plain stand-in for the Unity engine's input, physics, saving, sound and drawing parts: no device,
// no renderer; sounds are written as lines, physics is velocity and box colliders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Escape, R, F }

    public static class Input
    {
        public static bool GetMouseButtonUp(int button) => button == 0 && Engine.click;
        public static bool GetKeyDown(KeyCode key) => Engine.pressed.Contains(key);
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
    }

    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public Vector2 position => new Vector2(transform.position.x, transform.position.y);

        /// <summary>An impulse on a body of mass 1.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
        }
    }

    public class Collider2D : Component { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>The nearest box on a layer of the mask that the segment from origin reaches.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (var box in Engine.Objects.Where(o => o.active && (layerMask & 1 << o.layer) != 0).SelectMany(o => o.components.OfType<BoxCollider2D>()))
            {
                float[] start = { origin.x, origin.y }, way = { direction.x, direction.y };
                // The box here ignores its transform's scale and rotation, unlike Unity, where a
                // BoxCollider2D's shape follows them.
                float[] centre = { box.transform.position.x, box.transform.position.y }, half = { box.size.x / 2, box.size.y / 2 };
                float enter = 0, exit = distance;
                for (int axis = 0; axis < 2; axis++)
                {
                    float near = (centre[axis] - half[axis] - start[axis]) / way[axis];
                    float far = (centre[axis] + half[axis] - start[axis]) / way[axis];
                    enter = Math.Max(enter, Math.Min(near, far));
                    exit = Math.Min(exit, Math.Max(near, far));
                }
                if (enter <= exit && enter < nearest)
                {
                    nearest = enter;
                    hit.collider = box;
                }
            }
            return hit;
        }
    }

    public static class LayerMask
    {
        static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };

        /// <summary>A name not yet known takes the next free user layer.</summary>
        public static int NameToLayer(string layerName)
        {
            // An unknown name is added here, unlike Unity, which returns -1 for a layer name that
            // is not defined.
            if (!layers.Contains(layerName))
                layers.Add(layerName);
            return layers.IndexOf(layerName);
        }

        public static int GetMask(params string[] layerNames) => layerNames.Aggregate(0, (mask, n) => mask | 1 << NameToLayer(n));
    }

    /// <summary>Keeps its keys in a plain text file of key=value lines, read back on first use.</summary>
    public static class PlayerPrefs
    {
        public static string Path = "PlayerPrefs.txt";
        internal static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(Path)
            ? File.ReadLines(Path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1], CultureInfo.InvariantCulture))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void Save() => File.WriteAllLines(Path, Values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
    }

    public static class Application
    {
        /// <summary>
        /// Only sets a flag, which Scene.Play checks before reading its next line; Unity's Quit
        /// ends a built player.
        /// </summary>
        public static void Quit() => Engine.Quitting = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// Draws nothing here; Unity draws the line in the editor's Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public float volume = 1;

        public void PlayOneShot(AudioClip clip) => Console.WriteLine("plays " + clip.name + " at volume " + volume.ToString(CultureInfo.InvariantCulture));
    }

    public class Animator : Component
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var value) ? value : 0;
    }

    /// <summary>Each renderer holds its own material, as Renderer.material gives in the engine.</summary>
    public struct Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material = new Material { color = new Color(1, 1, 1) };
    }
}
