// Stand-in for Unity's Screen: the host sets the width.
namespace UnityEngine;

public static class Screen
{
    public static int width { get; set; }
}
