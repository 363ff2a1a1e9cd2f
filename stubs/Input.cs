// Stand-in for Unity's Input: the host sets the touches of each frame.
namespace UnityEngine;

public static class Input
{
    public static Touch[] touches { get; set; } = new Touch[0];

    public static int touchCount => touches.Length;

    public static bool multiTouchEnabled { get; set; }
}
