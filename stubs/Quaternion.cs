// Stand-in for Unity's Quaternion, handing the maths on to System.Numerics.
using N = System.Numerics.Quaternion;

namespace UnityEngine;

public struct Quaternion
{
    const float Radianos = System.MathF.PI / 180;

    public float x;
    public float y;
    public float z;
    public float w;

    Quaternion(N q)
    {
        x = q.X;
        y = q.Y;
        z = q.Z;
        w = q.W;
    }

    public static Quaternion identity => new Quaternion(N.Identity);

    /// <summary>
    /// Degrees about z, then x, then y, as Unity does.
    /// </summary>
    public static Quaternion Euler(Vector3 euler) => new Quaternion(N.CreateFromYawPitchRoll(euler.y * Radianos, euler.x * Radianos, euler.z * Radianos));

    public static Quaternion AngleAxis(float angle, Vector3 axis) => new Quaternion(N.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(axis.Numerico), angle * Radianos));

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(new N(a.x, a.y, a.z, a.w) * new N(b.x, b.y, b.z, b.w));

    public override string ToString() => System.FormattableString.Invariant($"({x:F3}, {y:F3}, {z:F3}, {w:F3})");
}
