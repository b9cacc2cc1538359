// Stand-in for the Unity engine (not Unity itself): Transform and RectTransform, a parent/child
// hierarchy with children found by index and local position, rotation and scale composed into world
// values. Every GameObject's transform is a RectTransform here, so UI code finds one on any object.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentValue;
        public Vector3 localPosition { get; set; }
        /// <summary>
        /// This is internal here, unlike Unity, where localRotation is public.
        /// </summary>
        internal Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
            if (this is RectTransform r && t is RectTransform o) r.CopyRect(o);
        }

        public Transform parent
        {
            get => parentValue;
            set => SetParent(value);
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count)
                throw new UnityException($"Transform child out of bounds: {gameObject.name} has {children.Count} children, index {index} asked");
            return children[index];
        }

        public void SetParent(Transform p) => SetParent(p, true);

        internal void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, parentValue)) return;
            bool was = gameObject.activeInHierarchy;
            Vector3 pos = position;
            Quaternion rot = rotation;
            parentValue?.children.Remove(this);
            parentValue = p;
            p?.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
            if (was != gameObject.activeInHierarchy) HierarchyActiveChanged(!was);
        }

        internal void HierarchyActiveChanged(bool nowActive)
        {
            foreach (var mb in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (nowActive) mb.Activate();
                else if (mb.awoken)
                {
                    if (mb.enabled) mb.Send("OnDisable");
                    mb.StopAllCoroutines();
                }
            }
            foreach (var child in children.ToList())
                if (child.gameObject.activeSelf) child.HierarchyActiveChanged(nowActive);
        }

        private Vector3 lossyScale => parentValue is null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale);

        public Quaternion rotation
        {
            get => parentValue is null ? localRotation : parentValue.rotation * localRotation;
            set => localRotation = parentValue is null ? value : Quaternion.Inverse(parentValue.rotation) * value;
        }

        public Vector3 position
        {
            get => parentValue is null ? localPosition : parentValue.TransformPoint(localPosition);
            set
            {
                if (parentValue is null) { localPosition = value; return; }
                Vector3 d = Quaternion.Inverse(parentValue.rotation) * (value - parentValue.position);
                Vector3 s = parentValue.lossyScale;
                localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 up
        {
            get => rotation * Vector3.up;
            set => rotation = Quaternion.FromToRotation(Vector3.up, value);
        }

        internal Vector3 TransformPoint(Vector3 p) => position + TransformVector(p);
        public Vector3 TransformVector(Vector3 v) => rotation * Vector3.Scale(lossyScale, v);

        public void Rotate(Vector3 euler) => localRotation = localRotation * Quaternion.Euler(euler.x, euler.y, euler.z);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector3 anchoredPosition3D
        {
            get => localPosition;
            set => localPosition = value;
        }

        /// <summary>
        /// Here anchoredPosition is just the local position, with no anchors, unlike Unity, which
        /// measures it from the anchor reference point, so the two can differ there.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);

        internal void CopyRect(RectTransform o) { sizeDelta = o.sizeDelta; pivot = o.pivot; }
    }

    public class UnityException : System.Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
