// Stand-in for Unity's engine (not served by any registry): a plain in-memory replacement of the members the game calls.
using System;

namespace UnityEngine
{
    public class Object
    {
        private string _name;
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        // Marks the object (and a GameObject's components) destroyed and takes a GameObject out of its parent.
        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                foreach (Component component in gameObject.components) component.destroyed = true;
                gameObject.transform.SetParent(null);
            }
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            if (original is null) throw new ArgumentNullException(nameof(original), "The Object you want to instantiate is null.");
            if (original is GameObject gameObject) return (T)(Object)Clone(gameObject, parent);
            throw new NotSupportedException($"Instantiate of {original.GetType().Name}");
        }

        // A new GameObject with a shallow copy of each component but its own Transform, set under parent.
        private static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject clone = new GameObject(original.name);
            clone.SetActive(original.activeSelf);
            foreach (Component component in original.components)
            {
                if (component is Transform) continue;
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            clone.transform.SetParent(parent);
            return clone;
        }

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;
    }
}
