// Stand-in for Unity's Random.
namespace UnityEngine;

public static class Random
{
    static System.Random gerador = new System.Random();

    /// <summary>
    /// The upper bound is left out.
    /// </summary>
    public static int Range(int minInclusive, int maxExclusive) => gerador.Next(minInclusive, maxExclusive);
}
