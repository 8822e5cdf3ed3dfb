/*
 * Moves a bullet left each frame at _moveSpeed, through the base Update and this Move override. On
 * trigger entry it subtracts damage from the HealthController of any collider on a layer in
 * layerDamage.
 */
using UnityEngine;

public class BulletLeft :BulletParent {

    [SerializeField]
    int damage;
    [SerializeField]
    LayerMask layerDamage;

    RaycastHit2D raycasHit;

	// Use this for initialization
	public override void Start () {
        base.Start();
	}
	public override void Move(){
        base.Move();
        this.transform.Translate(Vector3.left*Time.deltaTime*_moveSpeed);
    }
    public override void FixedUpdate()
    {
        base.FixedUpdate();
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Shifting 1 by the layer index gives that layer's bit, which is tested against the mask.
        if ((1 << other.gameObject.layer & layerDamage.value) > 0)
        {
            HealthController hp = other.GetComponent<HealthController>();
            if (hp != null) hp.CurrentHealth -= damage;
        }
    }
}
