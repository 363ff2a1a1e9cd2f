using UnityEngine;

/// <summary>
/// The paints of the selected car; CONFIG.carrotipo picks one of them.
/// </summary>
public class SkinsHud : MonoBehaviour
{
    public Material skin1;
    public Material skin2;
    public Material skin3;
    public Material skin4;
}
