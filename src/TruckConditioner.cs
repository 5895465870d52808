using UnityEngine;

/// <summary>
/// Sits on the Truck. Holds the sales-trip view flags and picks which park visitor comes next.
/// </summary>
public class TruckConditioner : MonoBehaviour
{
    public static TruckConditioner instance;
    public int randomnbr;
    public bool closeup;
    public bool back;
    public bool SaleView;

    void Start()
    {
        instance = this;
    }

    /// <summary>
    /// Picks the next park visitor: randomnbr becomes a random index into ParkRandomPPl.
    /// </summary>
    public void RPP()
    {
        randomnbr = Random.Range(0, GameManager.instance.ParkRandomPPl.Length);
    }
}
