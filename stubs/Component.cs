// Stand-in for Unity's Component: a part of a GameObject.
namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
}
