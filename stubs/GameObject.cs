// Stand-in for Unity's GameObject: a named, tagged object of the scene with its components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    /// <summary>
    /// Any string is accepted as a tag in this stub; Unity throws when a tag not defined in the
    /// project is set.
    /// </summary>
    public string tag = "Untagged";
    public Transform transform;
    internal List<Component> componentes = new List<Component>();

    public bool activeSelf { get; private set; } = true;

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform();
        Juntar(transform);
        Host.objetos.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T();
        Juntar(c);
        return c;
    }

    internal void Juntar(Component c)
    {
        c.gameObject = this;
        componentes.Add(c);
        if (c is MonoBehaviour m)
        {
            m.despertou = m.iniciado = false;
            if (activeInHierarchy)
                m.Ativar();
        }
    }

    public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

    public T GetComponentInChildren<T>()
    {
        T c = GetComponent<T>();
        foreach (Transform filho in transform.filhos)
        {
            if (c == null && filho.gameObject.activeSelf)
                c = filho.gameObject.GetComponentInChildren<T>();
        }
        return c;
    }

    /// <summary>
    /// Deactivating calls no OnDisable here, unlike Unity.
    /// </summary>
    public void SetActive(bool value)
    {
        bool antes = activeInHierarchy;
        activeSelf = value;
        if (!antes && activeInHierarchy)
            Ativar();
    }

    void Ativar()
    {
        foreach (MonoBehaviour m in componentes.OfType<MonoBehaviour>().ToList())
            m.Ativar();
        foreach (Transform filho in transform.filhos.ToList())
        {
            if (filho.gameObject.activeSelf)
                filho.gameObject.Ativar();
        }
    }

    public bool CompareTag(string tag) => this.tag == tag;

    /// <summary>
    /// Calls the method on each MonoBehaviour of an active object; the host delivers triggers and pointers with it.
    /// </summary>
    public void SendMessage(string methodName, object value)
    {
        if (activeInHierarchy)
        {
            foreach (MonoBehaviour m in componentes.OfType<MonoBehaviour>().ToList())
                m.Chamar(methodName, value);
        }
    }

    /// <summary>
    /// A name containing '/' is not read as a path here, unlike Unity.
    /// </summary>
    public static GameObject Find(string name) => Ativos().FirstOrDefault(o => o.name == name);

    public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

    public static GameObject[] FindGameObjectsWithTag(string tag) => Ativos().Where(o => o.tag == tag).ToArray();

    static IEnumerable<GameObject> Ativos() => Host.objetos.Where(o => o.activeInHierarchy);
}
