// Stand-in for the Unity engine (not Unity itself): the assets and the built-in components that
// src/ reads and sets. Nothing is drawn, played or simulated; each keeps the values it is given.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public float pixelsPerUnit { get; set; } = 100f;
        public Rect rect { get; set; } = new Rect(0, 0, 32, 32);
    }

    public class Texture2D : Object { }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material(Material source)
        {
            if (source is null) return;
            name = source.name;
            foreach (var kv in source.floats) floats[kv.Key] = kv.Value;
        }
        public float GetFloat(string property) => floats.TryGetValue(property, out var v) ? v : 0f;
        public void SetFloat(string property, float value) => floats[property] = value;
    }

    public class Renderer : Component
    {
        private Material instanceMaterial;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public Material sharedMaterial { get; set; } = new Material((Material)null);

        // As in Unity, reading material gives this renderer its own copy of the shared material.
        public Material material
        {
            // Unlike Unity, which names this copy after the shared material with " (Instance)"
            // added, the copy here keeps the same name.
            get => instanceMaterial ??= new Material(sharedMaterial);
            set => instanceMaterial = sharedMaterial = value;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class LineRenderer : Renderer
    {
        private readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        /// <summary>
        /// Any index is stored because there is no positionCount, whereas Unity reports an index at
        /// or beyond positionCount as out of bounds.
        /// </summary>
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }

    public class TrailRenderer : Renderer
    {
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        /// <summary>
        /// The body is empty because no trail points are kept here; Unity drops the trail's points.
        /// </summary>
        public void Clear() { }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public bool GetBool(string n) => bools.TryGetValue(n, out var v) && v;
        public void SetBool(string n, bool v) => bools[n] = v;
        // Nothing is animated here: a trigger or a state played has no effect.
        public void SetTrigger(string n) { }
        public void Play(string stateName) { }
        public void Play(string stateName, int layer, float normalizedTime) { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float spatialBlend { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        /// <summary>
        /// isPlaying stays true until Stop is called, even for a clip that is not looped, whereas
        /// in Unity it turns false once the clip ends.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        /// <summary>The enabled camera whose object is tagged MainCamera, or null.</summary>
        public static Camera main => EngineLoop.objects.Where(g => !g.destroyed && g.activeInHierarchy && g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        private float UnitsPerPixel => 2f * orthographicSize / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position
            + new Vector3((p.x - Screen.width / 2f) * UnitsPerPixel, (p.y - Screen.height / 2f) * UnitsPerPixel, p.z);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return new Vector3(d.x / UnitsPerPixel + Screen.width / 2f, d.y / UnitsPerPixel + Screen.height / 2f, d.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 s = WorldToScreenPoint(p);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public class BoxCollider2D : Collider2D { }

    public class CapsuleCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }

    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        // No physics runs here, so a force moves nothing.
        public void AddForce(Vector2 force, ForceMode2D mode) { }
    }
}

namespace UnityEngine.Rendering.Universal
{
    public class Light2D : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float pointLightInnerAngle { get; set; }
        public float pointLightOuterAngle { get; set; }
        public float pointLightInnerRadius { get; set; }
        public float pointLightOuterRadius { get; set; }
        public bool volumeIntensityEnabled { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    // src/ imports this namespace and calls nothing in it; a namespace needs a type to exist.
    public static class SceneManager { }
}
