// Stand-in for Unity's engine (not served by any registry): a Transform is only a place in the parent/child tree.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private readonly List<Transform> _children = new List<Transform>();

        public Transform parent { get; private set; }

        // Moves this transform to the end of the new parent's children; null makes it a root.
        public void SetParent(Transform parent)
        {
            if (parent == this.parent) return;
            this.parent?._children.Remove(this);
            this.parent = parent;
            parent?._children.Add(this);
        }

        public void SetAsLastSibling()
        {
            if (parent == null) return;
            parent._children.Remove(this);
            parent._children.Add(this);
        }

        public int GetSiblingIndex() => parent == null ? 0 : parent._children.IndexOf(this);
    }
}
