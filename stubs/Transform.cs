// Stand-in for Unity's Transform: position, rotation and parent, with no parent offset.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    /// <summary>
    /// Moving a parent does not move its children here, unlike Unity.
    /// </summary>
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    internal List<Transform> filhos = new List<Transform>();

    public Transform parent { get; private set; }

    public Vector3 localPosition { get => position; set => position = value; }

    public Quaternion localRotation { get => rotation; set => rotation = value; }

    public void SetParent(Transform parent)
    {
        this.parent?.filhos.Remove(this);
        this.parent = parent;
        parent?.filhos.Add(this);
    }

    public void Rotate(Vector3 eulers, Space relativeTo)
    {
        Quaternion q = Quaternion.Euler(eulers);
        rotation = relativeTo == Space.Self ? rotation * q : q * rotation;
    }

    public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);
}
