using UnityEngine;

public class ZombieOnTheBase : MonoBehaviour
{
    public Transform target;
}
