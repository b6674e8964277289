/*
 * Flag selecting pooled views, which are fetched from and returned to per-asset pools.
 */
using Entitas;

public sealed class PooledComponent : IComponent
{
}
