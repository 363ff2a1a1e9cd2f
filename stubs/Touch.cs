// Stand-in for Unity's Touch: one finger on the screen.
namespace UnityEngine;

public struct Touch
{
    public int fingerId;
    public Vector2 position;
    public Vector2 deltaPosition;
    public TouchPhase phase;
}
