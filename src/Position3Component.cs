/*
 * 3D position whose changes notify listeners attached to the same entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class Position3Component : IComponent
{
    public Vector3 Value;
}
