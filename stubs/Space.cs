// Stand-in for Unity's Space: the frame a rotation is applied in.
namespace UnityEngine;

public enum Space
{
    World,
    Self
}
