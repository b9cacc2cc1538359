// Stand-in for the Unity engine (not Unity itself): UnityEvent, the UI components that keep the
// values they are given (a Toggle or Slider tells its listeners when its value changes, a Button's
// onClick can be invoked), the pointer handler interfaces, and a Tilemap that keeps its tiles by cell.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke(T0 arg) { foreach (var l in listeners.ToArray()) l(arg); }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public class PointerEventData { }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        private string value = "";
        public string text { get => value; set => this.value = value ?? ""; }
        public int fontSize { get; set; } = 14;

        // About one line of fontSize for each 40 characters, the text box's width here.
        public float preferredHeight => fontSize * 1.2f * (1 + value.Length / 40 + value.Split('\n').Length - 1);
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        /// <summary>
        /// No clamp here, unlike Unity's Image, which clamps fillAmount to 0..1.
        /// </summary>
        public float fillAmount { get; set; } = 1f;
        public Material material { get; set; }
        public void SetNativeSize()
        {
            if (sprite != null) ((RectTransform)transform).sizeDelta = sprite.rect.size;
        }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();
        // A copy made by Instantiate keeps none of the listeners added at run time.
        internal override void ResetClone() { base.ResetClone(); onClick = new ButtonClickedEvent(); }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        private bool on;
        public ToggleEvent onValueChanged { get; private set; } = new ToggleEvent();
        internal override void ResetClone() { base.ResetClone(); onValueChanged = new ToggleEvent(); }
        public bool isOn
        {
            get => on;
            set { if (on == value) return; on = value; onValueChanged.Invoke(value); }
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        private float current;
        public SliderEvent onValueChanged { get; private set; } = new SliderEvent();
        internal override void ResetClone() { base.ResetClone(); onValueChanged = new SliderEvent(); }
        /// <summary>
        /// No clamping here, unlike Unity's Slider, which clamps the value to its
        /// minValue..maxValue range (0 to 1 by default) before comparing and notifying listeners.
        /// </summary>
        public float value
        {
            get => current;
            set { if (current == value) return; current = value; onValueChanged.Invoke(value); }
        }
    }

    public class InputField : Selectable
    {
        /// <summary>
        /// Setting text here only stores it, unlike Unity's InputField, which also invokes
        /// onValueChanged.
        /// </summary>
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.Tilemaps
{
    public class TileBase : Object { }

    public class Tilemap : Component
    {
        private readonly Dictionary<Vector3Int, TileBase> tiles = new Dictionary<Vector3Int, TileBase>();
        private readonly Dictionary<Vector3Int, Matrix4x4> matrices = new Dictionary<Vector3Int, Matrix4x4>();
        public Color color { get; set; } = Color.white;

        public void SetTile(Vector3Int cell, TileBase tile)
        {
            if (tile is null) tiles.Remove(cell); else tiles[cell] = tile;
        }

        public TileBase GetTile(Vector3Int cell) => tiles.TryGetValue(cell, out var t) ? t : null;

        public void ClearAllTiles()
        {
            tiles.Clear();
            matrices.Clear();
        }

        // One world unit a cell, the tilemap's own position as the origin.
        public Vector3Int WorldToCell(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return new Vector3Int((int)Math.Floor(d.x), (int)Math.Floor(d.y), (int)Math.Floor(d.z));
        }

        public Matrix4x4 GetTransformMatrix(Vector3Int cell) =>
            matrices.TryGetValue(cell, out var m) ? m : Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);

        public void SetTransformMatrix(Vector3Int cell, Matrix4x4 m) => matrices[cell] = m;
    }
}
