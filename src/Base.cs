/// <summary>
/// One entry of the car shop: its price and whether it was bought; saved in car.sv.
/// </summary>
[System.Serializable]
public class Base
{
    public float valor;
    public bool comprou;
}
