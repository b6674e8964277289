// Replacement of the Entitas runtime (not served by any registry here): collectors and systems,
// only the members that the game and its generated code call.
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    /// <summary>
    /// Triggers pair a matcher's group with the group event to watch. Collectors subscribe to those
    /// groups and gather entities until they are cleared, reactive systems drain them through
    /// Filter into Execute, and Systems runs each phase in the order systems were added. Unlike
    /// Entitas, these collectors and systems never retain or release entities, and collectors stay
    /// subscribed with no Activate or Deactivate.
    /// </summary>
    public struct TriggerOnEvent<TEntity> where TEntity : class, IEntity
    {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent)
        {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public static class TriggerOnEventMatcherExtension
    {
        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);
        }

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);
        }

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.AddedOrRemoved);
        }
    }

    public static class CollectorContextExtension
    {
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return context.CreateCollector(matcher.Added());
        }

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers) where TEntity : class, IEntity
        {
            return new Collector<TEntity>(triggers.Select(t => context.GetGroup(t.matcher)).ToArray(), triggers.Select(t => t.groupEvent).ToArray());
        }
    }

    public interface ICollector
    {
        IEnumerable<TCast> GetCollectedEntities<TCast>();
        void ClearCollectedEntities();
    }

    public interface ICollector<TEntity> : ICollector
    {
        HashSet<TEntity> collectedEntities { get; }
    }

    /// <summary>
    /// Gathers the entities that its groups report, once each, and keeps them until they are cleared.
    /// </summary>
    public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity
    {
        public HashSet<TEntity> collectedEntities { get; } = new HashSet<TEntity>();

        public Collector(IGroup<TEntity>[] groups, GroupEvent[] groupEvents)
        {
            // Unlike Entitas, which throws a CollectorException when the two arrays differ in
            // length, this has no check: a shorter groupEvents array throws
            // IndexOutOfRangeException, and extra events are ignored.
            for (var i = 0; i < groups.Length; i++)
            {
                if (groupEvents[i] != GroupEvent.Removed) groups[i].OnEntityAdded += Collect;
                if (groupEvents[i] != GroupEvent.Added) groups[i].OnEntityRemoved += Collect;
            }
        }

        public IEnumerable<TCast> GetCollectedEntities<TCast>()
        {
            return collectedEntities.Cast<TCast>();
        }

        public void ClearCollectedEntities()
        {
            collectedEntities.Clear();
        }

        void Collect(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        {
            collectedEntities.Add(entity);
        }
    }

    public interface ISystem
    {
    }

    public interface IInitializeSystem : ISystem
    {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem
    {
        void Execute();
    }

    public interface ICleanupSystem : ISystem
    {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem
    {
        void TearDown();
    }

    /// <summary>
    /// Runs Execute(entities) with what its collector gathered since the last run and passed Filter, and only when something did.
    /// </summary>
    public abstract class ReactiveSystem<TEntity> : IExecuteSystem where TEntity : class, IEntity
    {
        readonly ICollector[] _collectors;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context)
        {
            _collectors = new ICollector[] { GetTrigger(context) };
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Execute()
        {
            Run(_buffer, _collectors, Filter, Execute);
        }

        internal static void Run<T>(List<T> buffer, ICollector[] collectors, System.Func<T, bool> filter, System.Action<List<T>> execute)
        {
            foreach (var collector in collectors)
            {
                foreach (var entity in collector.GetCollectedEntities<T>())
                {
                    if (!buffer.Contains(entity) && filter(entity)) buffer.Add(entity);
                }

                collector.ClearCollectedEntities();
            }

            if (buffer.Count == 0) return;
            try
            {
                execute(buffer);
            }
            finally
            {
                buffer.Clear();
            }
        }
    }

    /// <summary>
    /// A reactive system fed by several collectors, e.g. of different contexts' groups.
    /// </summary>
    public abstract class MultiReactiveSystem<TEntity, TContexts> : IExecuteSystem where TEntity : class, IEntity where TContexts : class, IContexts
    {
        readonly ICollector[] _collectors;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected MultiReactiveSystem(TContexts contexts)
        {
            _collectors = GetTrigger(contexts);
        }

        protected abstract ICollector[] GetTrigger(TContexts contexts);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Execute()
        {
            ReactiveSystem<TEntity>.Run(_buffer, _collectors, Filter, Execute);
        }
    }

    /// <summary>
    /// Runs its systems' phases in the order the systems were added.
    /// </summary>
    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem
    {
        readonly List<ISystem> _systems = new List<ISystem>();

        public virtual Systems Add(ISystem system)
        {
            _systems.Add(system);
            return this;
        }

        public virtual void Initialize()
        {
            foreach (var system in _systems.OfType<IInitializeSystem>()) system.Initialize();
        }

        public virtual void Execute()
        {
            foreach (var system in _systems.OfType<IExecuteSystem>()) system.Execute();
        }

        public virtual void Cleanup()
        {
            foreach (var system in _systems.OfType<ICleanupSystem>()) system.Cleanup();
        }

        public virtual void TearDown()
        {
            foreach (var system in _systems.OfType<ITearDownSystem>()) system.TearDown();
        }
    }
}
