// Stand-in for Unity's UnityEvent: a list of listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events;

public class UnityEvent
{
    List<Action> ouvintes = new List<Action>();

    public void AddListener(Action call) => ouvintes.Add(call);

    public void Invoke()
    {
        foreach (Action ouvinte in ouvintes.ToArray())
            ouvinte();
    }
}
