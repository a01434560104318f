// Stand-in for Unity's Transform: parent and children, local and world position, and scale
// (rotation is not kept).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform root
        {
            get { return parent == null ? this : parent.root; }
        }

        public Vector3 lossyScale
        {
            get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
            set { localPosition = parent == null ? value : Vector3.Unscale(value - parent.position, parent.lossyScale); }
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 world = position;
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            if (parent != null)
                parent.children.Add(this);
            if (worldPositionStays)
                position = world;
        }

        public void Translate(float x, float y, float z)
        {
            position += new Vector3(x, y, z);
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform Find(string name)
        {
            // Matches a direct child's whole name, while Unity's Transform.Find also takes a
            // slash-separated path to a deeper descendant.
            return children.Find(c => c.name == name);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }
}
