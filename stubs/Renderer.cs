// Stand-in for Unity's Renderer: holds the material it draws with.
namespace UnityEngine;

public class Renderer : Component
{
    public Material material;
}
