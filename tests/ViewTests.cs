/*
 * Checks views built from the prefab registered as Popup. They are placed under the app or game
 * canvas, named, linked to their entity and put on top, and may be marked modal. A pooled view
 * goes back inactive and unlinked and is reused, while any other view is destroyed with its
 * entity.
 */
using Entitas.Unity;
using UnityEngine;
using Xunit;

public class ViewTests : GameTest
{
    public ViewTests()
    {
        // The prefab is registered before Start, so every Resources.Load of Popup finds it.
        var prefab = new GameObject("Prefab");
        prefab.AddComponent<UnityView>();
        Resources.Register("Popup", prefab);
        Start();
        Controller.Update();
    }

    [Fact]
    public void CanvasViewsComeFromResourcesUnderTheirCanvasNamedLinkedAndOnTop()
    {
        var appCanvas = Contexts.game.appCanvasEntity.view.Value.gameObject.transform;
        var gameCanvas = Contexts.game.gameCanvasEntity.view.Value.gameObject.transform;
        // The second argument is false here, so these views are not pooled, unlike the ones made
        // with true below.
        var first = Contexts.game.CreateAppCanvasView("Popup", false);
        var entities = new[] { Contexts.game.CreateModalAppCanvasView("Popup", false), Contexts.game.CreateGameCanvasView("Popup", false), Contexts.game.CreateModalGameCanvasView("Popup", false) };

        Controller.Update();

        var view = first.view.Value;
        Assert.Equal("Popup", view.name);
        Assert.Same(appCanvas, view.gameObject.transform.parent);
        Assert.Same(first, view.gameObject.GetComponent<EntityLink>().entity);
        Assert.Same(appCanvas, entities[0].view.Value.gameObject.transform.parent);
        // Index 1: the modal view follows first under the app canvas, so it is drawn above it.
        Assert.Equal(1, entities[0].view.Value.gameObject.transform.GetSiblingIndex());
        Assert.True(entities[0].isModal && !first.isModal && entities[2].isModal);
        Assert.Same(gameCanvas, entities[1].view.Value.gameObject.transform.parent);
        Assert.Same(gameCanvas, entities[2].view.Value.gameObject.transform.parent);
    }

    [Fact]
    public void PooledViewGoesBackInactiveToItsPoolAndIsReusedOnTop()
    {
        var entity = Contexts.game.CreateModalGameCanvasView("Popup", true);
        Controller.Update();
        var view = entity.view.Value;
        Contexts.game.CreateGameCanvasView("Popup", false);
        Controller.Update();

        entity.isDestroyed = true;
        Controller.Update();
        // Back in the pool, the object is inactive and its link no longer points to the destroyed
        // entity.
        Assert.False(view.gameObject.activeSelf);
        Assert.Null(view.gameObject.GetComponent<EntityLink>().entity);

        var again = Contexts.game.CreateGameCanvasView("Popup", true);
        Controller.Update();
        Assert.Same(view, again.view.Value);
        Assert.True(view.gameObject.activeSelf);
        // Reused from the pool, it moves after the view created in the meantime, back on top.
        Assert.Equal(1, view.gameObject.transform.GetSiblingIndex());
    }

    [Fact]
    public void ViewThatIsNotPooledIsDestroyedWithItsEntity()
    {
        var entity = Contexts.game.CreateAppCanvasView("Popup", false);
        Controller.Update();
        var view = entity.view.Value;

        entity.isDestroyed = true;
        Controller.Update();

        // Uses Object's conversion to bool, which is false once the object is destroyed.
        Assert.False(view.gameObject);
        // A view made without pooling leaves no pool entity under its name.
        Assert.Null(Contexts.game.GetEntityWithObjectPool("Popup"));
    }
}
