// Stand-in for Unity's player loop, for the host only (no Unity API): runs a frame, loads a new scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Host
{
    internal static List<GameObject> objetos = new List<GameObject>();
    internal static List<(MonoBehaviour dono, IEnumerator rotina)> rotinas = new List<(MonoBehaviour, IEnumerator)>();

    /// <summary>
    /// Start once before the first Update, then Update, for each enabled behaviour active at that moment; then the coroutines.
    /// </summary>
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (MonoBehaviour m in objetos.SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList())
        {
            if (!Vivo(m))
                continue;
            if (!m.iniciado)
            {
                m.iniciado = true;
                m.Chamar("Start");
            }
            if (Vivo(m))
                m.Chamar("Update");
        }
        foreach (var r in rotinas.ToList())
        {
            if (!r.dono || !r.rotina.MoveNext())
                rotinas.Remove(r);
        }
    }

    static bool Vivo(MonoBehaviour m) => m && m.enabled && m.gameObject.activeInHierarchy;

    /// <summary>
    /// Destroys every object not passed to DontDestroyOnLoad.
    /// </summary>
    public static void LoadScene()
    {
        foreach (GameObject o in objetos.ToList())
        {
            if (!o.fica)
                Object.Destroy(o);
        }
    }
}
