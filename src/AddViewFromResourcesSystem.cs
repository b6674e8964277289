/*
 * Turns game entities that gain an Asset but have no View yet into linked scene objects. Execute
 * reads the asset name and optional Parent view, then either takes an instance from a per-asset
 * object pool or instantiates a fresh one from resources. It names the view after the asset, links
 * it to the entity and adds it as the View. Pools live on game entities keyed by asset name and
 * are created on first use.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class AddViewFromResourcesSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    
    public AddViewFromResourcesSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Asset);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasAsset && !entity.hasView;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity entity in entities)
        {
            string assetName = entity.asset.Value;
            IView parent = entity.hasParent ? entity.parent.Value : null;

            IView view = entity.isPooled ? GetViewFromObjectPool(assetName, parent) : InstantiateView(assetName, parent);
            view.name = assetName;
            view.Link(_contexts, entity);
            entity.AddView(view);
        }
    }
    
    private IView GetViewFromObjectPool(string assetName, IView parent = null)
    {
        var objectPool = _contexts.game.GetEntityWithObjectPool(assetName);
        // The first pooled request for an asset creates its pool entity, and the factory captures
        // that first call's parent; each fetched view is still reparented and moved to the last
        // sibling below, so later parents apply.
        if (objectPool == null)
        {
            objectPool = _contexts.game.CreateEntity();
            objectPool.AddObjectPool(assetName, new DesperateDevs.Utils.ObjectPool<IView>(
                () => InstantiateView(assetName, parent),
                null));
        }

        var view = objectPool.objectPool.Value.Get();
        view.gameObject.transform.SetParent(parent?.gameObject.transform);
        view.gameObject.transform.SetAsLastSibling();
        return view;
    }

    private IView InstantiateView(string assetName, IView parent = null)
    {
        GameObject instance = Assets.Instantiate<GameObject>(assetName,
            parent != null ? parent.gameObject.transform : null);
        return instance.GetComponent<IView>();
    }
}
