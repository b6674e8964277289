// Replacement of Entitas' code-generation attributes (not served by any registry here): they mark
// components for the source generator in stubs/Generator and do nothing at run time.
using System;

namespace Entitas.CodeGeneration.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct, AllowMultiple = true)]
    public class ContextAttribute : Attribute
    {
        public readonly string contextName;

        public ContextAttribute(string contextName)
        {
            this.contextName = contextName;
        }
    }

    public enum EventTarget
    {
        Any,
        Self
    }

    public enum EventType
    {
        Added,
        Removed
    }

    public enum CleanupMode
    {
        RemoveComponent,
        DestroyEntity
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class EventAttribute : Attribute
    {
        /// <summary>
        /// This stub drops its arguments, unlike Entitas' EventAttribute, which keeps target, type
        /// and priority in public fields.
        /// </summary>
        public EventAttribute(EventTarget eventTarget, EventType eventType = EventType.Added, int priority = 0)
        {
        }
    }

    public class CleanupAttribute : Attribute
    {
        public CleanupAttribute(CleanupMode cleanupMode)
        {
        }
    }

    public class UniqueAttribute : Attribute
    {
    }

    public class FlagPrefixAttribute : Attribute
    {
        /// <summary>
        /// The prefix is dropped here; Entitas keeps it in a public field.
        /// </summary>
        public FlagPrefixAttribute(string prefix)
        {
        }
    }

    public class PrimaryEntityIndexAttribute : Attribute
    {
    }

    public class DontGenerateAttribute : Attribute
    {
        public DontGenerateAttribute(bool generateIndex = true)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class PostConstructorAttribute : Attribute
    {
    }
}
