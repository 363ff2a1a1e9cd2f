// Stand-in for Unity's Vector2.
namespace UnityEngine;

public struct Vector2
{
    public float x;
    public float y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static Vector2 zero => new Vector2(0, 0);

    public override string ToString() => System.FormattableString.Invariant($"({x:F1}, {y:F1})");
}
