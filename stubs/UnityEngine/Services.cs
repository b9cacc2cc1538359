// Stand-in for the Unity engine (not Unity itself): Time, Input that a run sets, Application,
// Screen, Cursor, Debug, Resources read from a folder, JsonUtility, LayerMask and a Physics2D with
// no colliders in it. Written from src/'s callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        internal static float time, realtime;
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, F1, F2, F5, F9, LeftShift, LeftControl,
        Mouse0, Mouse1,
    }

    /// <summary>Input as a run sets it: Press and Release hold a key (or a mouse button, as Mouse0
    /// and Mouse1) down; GetKeyDown and GetKeyUp see the change during the next frame.</summary>
    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition { get; set; }

        public static void Press(KeyCode k) { if (held.Add(k)) down.Add(k); }
        public static void Release(KeyCode k) { if (held.Remove(k)) up.Add(k); }
        public static void SetAxis(string name, float value) => axes[name] = value;

        public static bool GetKey(KeyCode k) => held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetKeyUp(KeyCode k) => up.Contains(k);
        public static bool GetMouseButton(int b) => GetKey(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonDown(int b) => GetKeyDown(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonUp(int b) => GetKeyUp(KeyCode.Mouse0 + b);
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;

        internal static void EndFrame() { down.Clear(); up.Clear(); }
    }

    public static class Application
    {
        /// <summary>The folder the saves go to; a run points it where it wants before the game starts.</summary>
        public static string dataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "GameData");
        public static string persistentDataPath => dataPath;
        public static bool runInBackground { get; set; }
        // There is no window to close; the run ends when its frames are done.
        public static void Quit() { }
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class Screen
    {
        public static Resolution currentResolution { get; set; } = new Resolution { width = 1920, height = 1080 };
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        public static void SetResolution(int w, int h, bool full)
        {
            width = w;
            height = h;
        }
    }

    public enum CursorMode { Auto }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    /// <summary>
    /// Resources read from the Resources folder beside the program (Root): a file there is a
    /// TextAsset. The game's art is not shipped: a path under Image/, Prefabs/, Audio/ or Material/
    /// gives a blank placeholder of the kind asked for (for LoadAll a sheet of blank sprites, as
    /// many as SheetSizes gives for the path, else SheetSize), the same object each time. Anything
    /// else is null. Blank sprites stay blank: a sheet's size is the art's count, not art.
    /// </summary>
    public static class Resources
    {
        public const int SheetSize = 40;
        // Sheets whose imageDic keys (ResourcesHub.LoadImageData: sprite 1 at the base, chained
        // sheets after it) must reach further than SheetSize, and no further than the next base.
        // A key ending in "_*" stands for every sheet whose name goes on from there.
        private static readonly Dictionary<string, int> SheetSizes = new Dictionary<string, int>
        {
            ["Image/Item/DieEnemey"] = 49,             // 599..647: monsters 600-647
            ["Image/Item/partsIcon"] = 242,            // with partsIcon2 2000..2279
            ["Image/Item/itemIconA"] = 177,            // 3000..3175
            ["Image/Item/itemIconB"] = 572,            // with itemIconC..G 4000..4765
            ["Image/Item/weaponParts"] = 131,          // with weaponParts2, 3 40000..40207
            ["Image/Terrain/door"] = 51,               // 7000..7049, and 7051, 7052
            ["Image/Item/weaponSkin_*"] = 113,         // base..base+111: backs 1000..1111
            ["Image/Item/weaponPartsSkin_*"] = 115,    // base..base+113: backs 2000..2113
            ["Image/Chara/charaSkin_Cap01"] = 83,      // with Cap02, 03 920000..920159
            ["Image/Chara/charaSkin_Face01"] = 66,     // with Face02 940000..940103
            ["Image/Chara/charaSkin_Body01"] = 157,    // with Body02..04 960000..960272
            ["Image/Chara/charaSkin_foot"] = 59,       // 970000..970057
        };
        public static string Root { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        private static readonly Dictionary<string, Object[]> sheets = new Dictionary<string, Object[]>();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path) => Load(path, null);

        public static Object Load(string path, Type type)
        {
            string key = path + "|" + type;
            if (loaded.TryGetValue(key, out var o)) return o;
            string file = Directory.Exists(Path.GetDirectoryName(Path.Combine(Root, path)))
                ? Directory.GetFiles(Path.GetDirectoryName(Path.Combine(Root, path)), Path.GetFileName(path) + ".*").FirstOrDefault()
                : null;
            o = file != null ? new TextAsset(File.ReadAllText(file)) : Placeholder(path, type);
            if (o != null) o.name = Path.GetFileName(path);
            return loaded[key] = o;
        }

        public static Object[] LoadAll(string path)
        {
            if (sheets.TryGetValue(path, out var s)) return s;
            int size = SheetSizes.TryGetValue(path, out int n) || SheetSizes.TryGetValue(path.Substring(0, path.LastIndexOf('_') + 1) + "*", out n)
                ? n : SheetSize;
            s = path.StartsWith("Image/") ? Enumerable.Range(0, size).Select(i => (Object)new Sprite { name = Path.GetFileName(path) + "_" + i }).ToArray() : new Object[0];
            return sheets[path] = s;
        }

        private static Object Placeholder(string path, Type type)
        {
            string top = path.Split('/')[0];
            if (type == typeof(Tilemaps.TileBase) && top == "Image") return new Tilemaps.TileBase();
            switch (top)
            {
                case "Image": return type == typeof(Texture2D) ? new Texture2D() : (Object)new Sprite();
                case "Prefabs": return new GameObject(Path.GetFileName(path), true);
                case "Audio": return new AudioClip();
                case "Material": return new Material((Material)null);
                default: return null;
            }
        }
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object o) => JsonSerializer.Serialize(o, o.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    public struct LayerMask
    {
        private static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        // A name that is new gets the next free layer, as a project's layer list would hold it.
        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (var n in layerNames)
            {
                if (!names.Contains(n)) names.Add(n);
                mask |= 1 << names.IndexOf(n);
            }
            return mask;
        }
    }

    public struct RaycastHit2D
    {
        public Vector2 point { get; internal set; }
        public Transform transform { get; internal set; }
        public Collider2D collider { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    /// <summary>No physics runs in the stand-in, so a ray meets nothing.</summary>
    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => default;
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) => default;
    }
}
