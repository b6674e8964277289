/*
 * A named GameObject that Link binds to the contexts and one entity.
 */
using UnityEngine;

public interface IView
{
    string name { get; set; }
    GameObject gameObject { get; }

    void Link(Contexts contexts, GameEntity entity);
}
