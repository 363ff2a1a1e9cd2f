// Stand-in for Unity's Rigidbody: the body's rotation is its transform's.
namespace UnityEngine;

public class Rigidbody : Component
{
    public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

    public void MoveRotation(Quaternion rot) => rotation = rot;
}
