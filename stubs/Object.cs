// Stand-in for Unity's UnityEngine.Object: destroying, copying and keeping objects across scene loads.
namespace UnityEngine;

public class Object
{
    public string name;
    internal bool destruido;
    internal bool fica;

    public static implicit operator bool(Object o) => o != null && !o.destruido;

    /// <summary>
    /// Destroys at once and calls no OnDestroy; Unity delays destruction until after the current
    /// Update loop.
    /// </summary>
    public static void Destroy(Object o)
    {
        o.destruido = true;
        if (o is GameObject g)
        {
            Host.objetos.Remove(g);
            g.transform.SetParent(null);
            foreach (Component c in g.componentes)
                c.destruido = true;
            foreach (Transform filho in g.transform.filhos.ToArray())
                Destroy(filho.gameObject);
        }
    }

    public static void DontDestroyOnLoad(Object o) => o.fica = true;

    /// <summary>
    /// Children are not copied, unlike Unity.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        GameObject modelo = original as GameObject;
        GameObject copia = new GameObject(modelo.name + "(Clone)");
        copia.tag = modelo.tag;
        copia.transform.position = position;
        copia.transform.rotation = rotation;
        foreach (Component c in modelo.componentes)
        {
            if (!(c is Transform))
                copia.Juntar((Component)c.MemberwiseClone());
        }
        return copia as T;
    }
}
