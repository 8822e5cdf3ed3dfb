/*
 * Context-menu action that sets the sorting layer of every SpriteRenderer under obj, inactive ones
 * included, to the name in layer. It uses this GameObject when obj is empty.
 */
using UnityEngine;

public class SetLayerGameObject : MonoBehaviour
{
    public GameObject obj;
    public string layer;

    [ContextMenu("SetLayer")]
    public void SetSortingLayer()
    {

        // The fallback is stored in obj, so later calls reuse it.
        if (obj == null)
            obj = gameObject;

        SpriteRenderer[] sprRenders = obj.GetComponentsInChildren<SpriteRenderer>(true);

        foreach (SpriteRenderer spr in sprRenders)
        {
            spr.sortingLayerName = layer;
        }
    }
}
