/*
 * Base for pooled projectiles. It holds the damage and the two layer masks, merges the masks into
 * layerInteract at wake, and restarts an optional Rotate component whenever OnStart is called.
 */
using UnityEngine;

[System.Serializable]
public class Bullet : MonoBehaviour
{
    public int damage;
    public LayerMask layerDeactive;
    public LayerMask layerDamage;
    protected LayerMask layerInteract;

    private Rotate rotate;

    void Awake()
    {
        rotate = GetComponent<Rotate>();
        this.layerInteract = layerDeactive | layerDamage;
    }

    public virtual void OnStart()
    {
        if (rotate != null) rotate.Start();
    }
}
