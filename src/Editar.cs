using UnityEngine;

/// <summary>
/// Garage editing of the selected car; CONFIG.sairGaram ends it.
/// </summary>
public class Editar : MonoBehaviour
{
    public void sairdaGaragem()
    {
        enabled = false;
    }
}
