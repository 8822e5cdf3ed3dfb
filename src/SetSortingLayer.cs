/*
 * At start, copies the sorting layer of the ZombieOnTheBase target's SpriteRenderer onto every
 * SpriteRenderer under this object, inactive ones included. It does nothing when there is no
 * target.
 */
using UnityEngine;

public class SetSortingLayer : MonoBehaviour {

    ZombieOnTheBase zombie;

    void Start()
    {
        zombie = GetComponent<ZombieOnTheBase>();
        if (zombie.target != null)
        {
            SpriteRenderer[] sprRenders = GetComponentsInChildren<SpriteRenderer>(true);

            foreach (SpriteRenderer spr in sprRenders)
            {
                spr.sortingLayerName = zombie.target.GetComponent<SpriteRenderer>().sortingLayerName;
            }
        }
    }
}
