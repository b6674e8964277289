/*
 * MonoBehaviour view bound to one game entity. Link activates it, links the object to the entity
 * and listens for Destroyed; OnDestroyed unlinks it and then either pools or destroys it.
 */
using Entitas.Unity;
using UnityEngine;

public class UnityView : MonoBehaviour, IView, IGameDestroyedListener
{
    protected GameEntity _linkedEntity;
    protected Contexts _contexts;

    string IView.name
    {
        get => name;
        set => name = value;
    }

    GameObject IView.gameObject => gameObject;

    public virtual void Link(Contexts contexts, GameEntity entity)
    {
        _contexts = contexts;
        _linkedEntity = entity;

        gameObject.SetActive(true);
        gameObject.Link(entity);
        _linkedEntity.AddGameDestroyedListener(this);
    }

    public virtual void OnDestroyed(GameEntity entity)
    {
        gameObject.Unlink();
        if (entity.isPooled)
        {
            gameObject.SetActive(false);
            // The object name was set to the asset name on creation, and that name is also the
            // pool key, so a pooled view must keep its name.
            var objectPool = _contexts.game.GetEntityWithObjectPool(name);
            objectPool.objectPool.Value.Push(this);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
