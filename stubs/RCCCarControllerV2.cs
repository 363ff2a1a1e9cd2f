// Stand-in for the third-party car controller: only the refuel flag that EncherGasolina sets.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public static bool ActiveGaso;
}
