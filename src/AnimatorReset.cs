/*
 * Records the local position and rotation of each descendant transform once at wake. When the
 * component is disabled it writes those values back, turning off the Animator on SpineAnim during
 * the restore and turning it on again afterwards.
 */
using UnityEngine;

public class AnimatorReset : MonoBehaviour
{
    public GameObject SpineAnim;

    Transform[] spriteChildTrans;
    Vector3[] posReset;
    Vector3[] rotReset;

    void Awake()
    {
        // GetComponentsInChildren includes this object's own transform as the first element, so
        // the arrays are one shorter and index i maps to transObj[i + 1].
        Transform[] transObj = transform.GetComponentsInChildren<Transform>(true);
        spriteChildTrans = new Transform[transObj.Length - 1];
        posReset = new Vector3[spriteChildTrans.Length];
        rotReset = new Vector3[spriteChildTrans.Length];
        // Lưu các transform
        for (int i = 0; i < spriteChildTrans.Length; i++)
        {
            spriteChildTrans[i] = transObj[i + 1];
            posReset[i] = transObj[i + 1].localPosition;
            rotReset[i] = transObj[i + 1].localEulerAngles;
        }
    }

    void OnDisable()
    {
        SpineAnim.GetComponent<Animator>().enabled = false;
        for (int i = 0; i < posReset.Length; i++)
        {
            spriteChildTrans[i].localPosition = posReset[i];
            spriteChildTrans[i].localEulerAngles = rotReset[i];
        }
        SpineAnim.GetComponent<Animator>().enabled = true;
    }
}
