/*
 * Spins an object by rotation degrees per second. When a child Rigidbody exists, it drives that
 * body through MoveRotation so physics sees the motion; otherwise it rotates the transform in the
 * chosen Space.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{

    public string obstacleRotationName;
    public Vector3 rotation;
    public Space space;

    public Rigidbody childRB;


    void OnEnable()
    {

        // GetComponentInChildren also checks this object itself.
        childRB = GetComponentInChildren<Rigidbody>();
    }

    private void Update()
    {

        if (childRB)
        {
            Vector3 deg = rotation * Time.deltaTime;
            Quaternion delta = Quaternion.Euler(deg);
            childRB.MoveRotation(childRB.rotation * delta);
        }
        else
        {
            transform.Rotate(rotation * Time.deltaTime, space);
        }


    }

}
