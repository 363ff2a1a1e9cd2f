// Stand-in for Unity's Camera.
namespace UnityEngine;

public class Camera : Behaviour
{
}
