/// <summary>
/// Creates entities that request a view for a named asset under either the app canvas view or the
/// game canvas view, optionally flagged modal and pooled. Each helper only adds Asset, Parent and
/// the flags. AddViewFromResourcesSystem reacts to Asset and instantiates the view later, so the
/// returned entity has no View yet. The chosen canvas entity must already have its View, because
/// its value is read immediately.
/// </summary>
public static class ViewGameContextExtension
{
    public static GameEntity CreateAppCanvasView(this GameContext context, string assetName, bool isPooled)
    {
        return context.CreateCanvasView(assetName, context.appCanvasEntity.view.Value, false, isPooled);
    }

    public static GameEntity CreateModalAppCanvasView(this GameContext context, string assetName, bool isPooled)
    {
        return context.CreateCanvasView(assetName, context.appCanvasEntity.view.Value, true, isPooled);
    }
    
    public static GameEntity CreateGameCanvasView(this GameContext context, string assetName, bool isPooled)
    {
        return context.CreateCanvasView(assetName, context.gameCanvasEntity.view.Value, false, isPooled);
    }

    public static GameEntity CreateModalGameCanvasView(this GameContext context, string assetName, bool isPooled)
    {
        return context.CreateCanvasView(assetName, context.gameCanvasEntity.view.Value, true, isPooled);
    }

    private static GameEntity CreateCanvasView(this GameContext context, string assetName, IView parent, bool isModal, bool isPooled)
    {
        var entity = context.CreateEntity();
        entity.AddAsset(assetName);
        entity.AddParent(parent);
        entity.isModal = isModal;
        entity.isPooled = isPooled;
        return entity;
    }
}
