using UnityEngine;

public class TruckShop : MonoBehaviour
{
}
