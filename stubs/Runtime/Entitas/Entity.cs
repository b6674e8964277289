// Replacement of the Entitas runtime (not served by any registry here): entities and components,
// only the members that the game and its generated code call.
using System;

namespace Entitas
{
    public interface IComponent
    {
    }

    public interface IEntity
    {
        bool HasComponent(int index);
    }

    public delegate void EntityComponentChanged(Entity entity, int index, IComponent component);
    public delegate void EntityComponentReplaced(Entity entity, int index, IComponent previousComponent, IComponent newComponent);

    public class EntityException : Exception
    {
        public EntityException(string message) : base(message)
        {
        }
    }

    public class Entity : IEntity
    {
        public event EntityComponentChanged OnComponentAdded;
        public event EntityComponentChanged OnComponentRemoved;
        public event EntityComponentReplaced OnComponentReplaced;
        public event Action<Entity> OnDestroyEntity;

        IComponent[] _components;

        public int creationIndex { get; private set; }
        public bool isEnabled { get; private set; }

        public void Initialize(int creationIndex, int totalComponents)
        {
            this.creationIndex = creationIndex;
            _components = new IComponent[totalComponents];
            isEnabled = true;
        }

        public void AddComponent(int index, IComponent component)
        {
            // Failures throw plain EntityException here; Entitas uses dedicated types such as
            // EntityIsNotEnabledException and EntityAlreadyHasComponentException.
            if (!isEnabled) throw new EntityException("Cannot add component " + index + " to destroyed entity " + creationIndex);
            if (HasComponent(index)) throw new EntityException("Entity " + creationIndex + " already has component " + index);
            _components[index] = component;
            OnComponentAdded?.Invoke(this, index, component);
        }

        public void RemoveComponent(int index)
        {
            if (!HasComponent(index)) throw new EntityException("Entity " + creationIndex + " has no component " + index + " to remove");
            var previous = _components[index];
            _components[index] = null;
            OnComponentRemoved?.Invoke(this, index, previous);
        }

        /// <summary>
        /// Adds the component when it is absent; otherwise swaps it, which groups report as removed and added.
        /// </summary>
        public void ReplaceComponent(int index, IComponent component)
        {
            if (!HasComponent(index))
            {
                AddComponent(index, component);
                return;
            }

            var previous = _components[index];
            _components[index] = component;
            OnComponentReplaced?.Invoke(this, index, previous, component);
        }

        public IComponent GetComponent(int index)
        {
            if (!HasComponent(index)) throw new EntityException("Entity " + creationIndex + " has no component " + index);
            return _components[index];
        }

        public bool HasComponent(int index)
        {
            return _components[index] != null;
        }

        /// <summary>
        /// A second call here just raises OnDestroyEntity again; Entitas throws when destroying an
        /// entity that is no longer enabled.
        /// </summary>
        public void Destroy()
        {
            for (var i = 0; i < _components.Length; i++)
            {
                if (_components[i] != null) RemoveComponent(i);
            }

            isEnabled = false;
            OnDestroyEntity?.Invoke(this);
        }
    }
}
