// Replacement of Entitas.Unity (not served by any registry): links a GameObject to its entity.
using UnityEngine;

namespace Entitas.Unity
{
    public class EntityLink : MonoBehaviour
    {
        public IEntity entity;
    }

    public static class GameObjectExtension
    {
        public static EntityLink Link(this GameObject gameObject, IEntity entity)
        {
            EntityLink link = gameObject.GetComponent<EntityLink>() ?? gameObject.AddComponent<EntityLink>();
            link.entity = entity;
            return link;
        }

        public static void Unlink(this GameObject gameObject)
        {
            EntityLink link = gameObject.GetComponent<EntityLink>();
            if (link != null) link.entity = null;
        }
    }
}
