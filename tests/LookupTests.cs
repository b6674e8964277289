/*
 * Checks the entity indexes. Entities are found by grid position, pool name, pending
 * initialization and theme id, and a key that no entity holds gives null. A key is held by one
 * entity at a time, moves with Replace and is freed by Destroy.
 */
using DesperateDevs.Utils;
using Entitas;
using UnityEngine;
using Xunit;

public class LookupTests : GameTest
{
    public LookupTests()
    {
        Start();
    }

    [Fact]
    public void EntitiesAreFoundByGridPositionPoolPendingInitializationAndTheme()
    {
        var tile = Contexts.game.CreateEntity();
        tile.AddGridPosition(new Vector2Int(1, 2));
        var pool = Contexts.game.CreateEntity();
        // The pool's factory returns null; only the lookup by name is tested here.
        pool.AddObjectPool("Popup", new ObjectPool<IView>(() => null, null));
        var pending = Contexts.app.CreateEntity();
        pending.AddPendingInitialization("ads");

        Assert.Same(tile, Contexts.game.GetEntityWithGridPosition(new Vector2Int(1, 2)));
        Assert.Same(pool, Contexts.game.GetEntityWithObjectPool("Popup"));
        Assert.Same(pending, Contexts.app.GetEntityWithPendingInitialization("ads"));
        // Start creates the Default theme entity, while no Dark one exists.
        Assert.NotNull(Contexts.app.GetEntityWithTheme("Default"));
        Assert.Null(Contexts.game.GetEntityWithGridPosition(new Vector2Int(2, 1)));
        Assert.Null(Contexts.app.GetEntityWithTheme("Dark"));
    }

    [Fact]
    public void AKeyHoldsOneEntityFollowsReplacesAndIsFreedOnDestroy()
    {
        var tile = Contexts.game.CreateEntity();
        tile.AddGridPosition(new Vector2Int(0, 0));
        // A second entity on the same key throws, so each position maps to exactly one entity.
        Assert.Throws<EntityException>(() => Contexts.game.CreateEntity().AddGridPosition(new Vector2Int(0, 0)));

        tile.ReplaceGridPosition(new Vector2Int(0, 1));
        Assert.Null(Contexts.game.GetEntityWithGridPosition(new Vector2Int(0, 0)));
        Assert.Same(tile, Contexts.game.GetEntityWithGridPosition(new Vector2Int(0, 1)));

        tile.Destroy();
        Assert.Null(Contexts.game.GetEntityWithGridPosition(new Vector2Int(0, 1)));
    }
}
