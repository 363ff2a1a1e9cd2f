// Stand-in for Unity's MonoBehaviour: life-cycle methods found by name, coroutines and print.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    internal bool despertou;
    internal bool iniciado;

    internal void Ativar()
    {
        if (!despertou)
        {
            despertou = true;
            Chamar("Awake");
        }
        if (enabled)
            Chamar("OnEnable");
    }

    internal void Chamar(string metodo, params object[] args)
    {
        MethodInfo m = GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
    }

    /// <summary>
    /// Runs the routine to its first yield; the host resumes it after the Updates of each frame.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            Host.rotinas.Add((this, routine));
    }

    public static void print(object message) => Debug.Log(message);
}
