// Replacement of the Entitas runtime (not served by any registry here): contexts, groups, matchers
// and entity indices, only the members that the game and its generated code call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface IContexts
    {
        IContext[] allContexts { get; }
    }

    public interface IContext
    {
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : class, IEntity
    {
        TEntity CreateEntity();
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
        void AddEntityIndex(IEntityIndex entityIndex);
        IEntityIndex GetEntityIndex(string name);
    }

    public class Context<TEntity> : IContext<TEntity> where TEntity : Entity
    {
        readonly int _totalComponents;
        readonly Func<TEntity> _entityFactory;
        readonly List<TEntity> _entities = new List<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        readonly List<Group<TEntity>>[] _groupsForIndex;
        readonly Dictionary<string, IEntityIndex> _entityIndices = new Dictionary<string, IEntityIndex>();
        int _creationIndex;

        public Context(int totalComponents, Func<TEntity> entityFactory)
        {
            _totalComponents = totalComponents;
            _entityFactory = entityFactory;
            _groupsForIndex = new List<Group<TEntity>>[totalComponents];
        }

        public TEntity CreateEntity()
        {
            // A fresh entity comes from the factory on every call here, whereas Entitas reuses
            // destroyed entities from a pool.
            var entity = _entityFactory();
            entity.Initialize(_creationIndex++, _totalComponents);
            entity.OnComponentAdded += UpdateGroups;
            entity.OnComponentRemoved += UpdateGroups;
            entity.OnComponentReplaced += (e, index, previous, component) => ForGroups(index, g => g.UpdateEntity((TEntity)e, index, previous, component));
            entity.OnDestroyEntity += e => _entities.Remove((TEntity)e);
            _entities.Add(entity);
            return entity;
        }

        /// <summary>
        /// One group per matcher: asking twice gives the same group, which follows every change of components.
        /// </summary>
        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher)
        {
            if (!_groups.TryGetValue(matcher, out var group))
            {
                group = new Group<TEntity>(matcher);
                foreach (var entity in _entities) group.HandleEntity(entity, -1, null);
                _groups.Add(matcher, group);
                foreach (var index in matcher.indices)
                {
                    (_groupsForIndex[index] ?? (_groupsForIndex[index] = new List<Group<TEntity>>())).Add(group);
                }
            }

            return group;
        }

        public void AddEntityIndex(IEntityIndex entityIndex)
        {
            _entityIndices.Add(entityIndex.name, entityIndex);
        }

        public IEntityIndex GetEntityIndex(string name)
        {
            // A missing name throws EntityException here; Entitas throws
            // ContextEntityIndexDoesNotExistException.
            if (!_entityIndices.TryGetValue(name, out var entityIndex)) throw new EntityException("No entity index named " + name);
            return entityIndex;
        }

        public void Reset()
        {
            foreach (var entity in _entities.ToArray()) entity.Destroy();
            _creationIndex = 0;
        }

        void UpdateGroups(Entity entity, int index, IComponent component)
        {
            ForGroups(index, g => g.HandleEntity((TEntity)entity, index, component));
        }

        void ForGroups(int index, Action<Group<TEntity>> action)
        {
            var groups = _groupsForIndex[index];
            if (groups == null) return;
            foreach (var group in groups.ToArray()) action(group);
        }
    }

    public enum GroupEvent
    {
        Added,
        Removed,
        AddedOrRemoved
    }

    public delegate void GroupChanged<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent component) where TEntity : class, IEntity;

    public interface IGroup<TEntity> where TEntity : class, IEntity
    {
        event GroupChanged<TEntity> OnEntityAdded;
        event GroupChanged<TEntity> OnEntityRemoved;
        int count { get; }
        TEntity[] GetEntities();
        List<TEntity> GetEntities(List<TEntity> buffer);
        TEntity GetSingleEntity();
    }

    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity
    {
        public event GroupChanged<TEntity> OnEntityAdded;
        public event GroupChanged<TEntity> OnEntityRemoved;

        readonly IMatcher<TEntity> _matcher;
        readonly List<TEntity> _entities = new List<TEntity>();

        public Group(IMatcher<TEntity> matcher)
        {
            _matcher = matcher;
        }

        public int count => _entities.Count;

        public void HandleEntity(TEntity entity, int index, IComponent component)
        {
            var contains = _entities.Contains(entity);
            if (_matcher.Matches(entity) == contains) return;
            if (contains)
            {
                _entities.Remove(entity);
                OnEntityRemoved?.Invoke(this, entity, index, component);
            }
            else
            {
                _entities.Add(entity);
                OnEntityAdded?.Invoke(this, entity, index, component);
            }
        }

        /// <summary>
        /// A replaced component is reported as the old one removed and the new one added.
        /// </summary>
        public void UpdateEntity(TEntity entity, int index, IComponent previousComponent, IComponent newComponent)
        {
            // Entitas also raises OnEntityUpdated after this pair; this stub has no such event,
            // only removed then added.
            if (!_entities.Contains(entity)) return;
            OnEntityRemoved?.Invoke(this, entity, index, previousComponent);
            OnEntityAdded?.Invoke(this, entity, index, newComponent);
        }

        public TEntity[] GetEntities()
        {
            return _entities.ToArray();
        }

        public List<TEntity> GetEntities(List<TEntity> buffer)
        {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        public TEntity GetSingleEntity()
        {
            // More than one entity throws EntityException here, where Entitas throws
            // GroupSingleEntityException; an empty group gives null in both.
            if (_entities.Count > 1) throw new EntityException("Group " + _matcher + " holds " + _entities.Count + " entities, not one");
            return _entities.FirstOrDefault();
        }
    }

    public interface IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface IAllOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity
    {
    }

    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity
    {
        public int[] indices { get; }
        public string[] componentNames { get; set; }

        Matcher(int[] indices)
        {
            this.indices = indices;
        }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices)
        {
            return new Matcher<TEntity>(indices.Distinct().OrderBy(i => i).ToArray());
        }

        public bool Matches(TEntity entity)
        {
            return indices.All(entity.HasComponent);
        }

        public override bool Equals(object obj)
        {
            return obj is Matcher<TEntity> other && indices.SequenceEqual(other.indices);
        }

        public override int GetHashCode()
        {
            return indices.Aggregate(17, (hash, index) => hash * 31 + index);
        }

        public override string ToString()
        {
            return "AllOf(" + string.Join(", ", indices.Select(i => componentNames != null ? componentNames[i] : i.ToString())) + ")";
        }
    }

    public interface IEntityIndex
    {
        string name { get; }
    }

    /// <summary>
    /// Maps each key to the one entity whose component holds it; a replaced component re-keys its entity.
    /// </summary>
    public class PrimaryEntityIndex<TEntity, TKey> : IEntityIndex where TEntity : class, IEntity
    {
        readonly Dictionary<TKey, TEntity> _index = new Dictionary<TKey, TEntity>();
        readonly Func<TEntity, IComponent, TKey> _getKey;

        public string name { get; }

        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey)
        {
            this.name = name;
            _getKey = getKey;
            // Only later group changes are indexed here: entities already in the group when the
            // index is built are skipped, while Entitas' index adds them on creation.
            group.OnEntityAdded += (g, entity, index, component) => AddEntity(_getKey(entity, component), entity);
            group.OnEntityRemoved += (g, entity, index, component) => _index.Remove(_getKey(entity, component));
        }

        void AddEntity(TKey key, TEntity entity)
        {
            if (_index.TryGetValue(key, out var other) && other != entity)
            {
                throw new EntityException("Entity for key '" + key + "' already exists in index " + name);
            }

            _index[key] = entity;
        }

        public TEntity GetEntity(TKey key)
        {
            return _index.TryGetValue(key, out var entity) ? entity : null;
        }
    }
}
