// Stand-in for Unity's Time: the host sets deltaTime for each frame.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }
}
