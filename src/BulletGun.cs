/*
 * Moves a pooled bullet along its right axis each frame, raycasting the coming step plus
 * bulletWidth. Damage-layer colliders lose health and get optional explosion and hit effects.
 * Deactivating layers snap the bullet to the hit point and despawn it. It is also despawned once
 * timeAlive has passed since OnEnable.
 */
using UnityEngine;

public class BulletGun : Bullet
{
    public float speed;
    public float bulletWidth = 4.8f;
    public float timeAlive = 1f;
    [Header("Optional")]
    public GameObject explosion;
    public GameObject fx_Hit;

    RaycastHit2D raycastHit;

    private float timeStart;
    private float deltaMove;
    private Collider2D lastHit;

    void OnEnable()
    {
        timeStart = Time.time;
        lastHit = null;
    }
    void Update()
    {
        // Despawn does not end this Update, so the movement below still runs once. OnDisable sets
        // timeStart to float.MaxValue so this check cannot fire again while the bullet is
        // inactive.
        if (Time.time > timeStart + timeAlive)
        {
            SmartPool.Despawn(this.gameObject);
        }

        deltaMove = speed * Time.deltaTime;
        // bulletWidth extends the ray beyond this frame's step, so colliders are found before the
        // pivot reaches them.
        raycastHit = Physics2D.Raycast(transform.position, transform.right, deltaMove + bulletWidth, layerInteract);
        if (raycastHit)
        {
            // lastHit stops a collider that stays in the ray over several frames from taking
            // damage every frame. OnEnable clears it.
            if ((1 << raycastHit.transform.gameObject.layer & layerDamage.value) > 0 && raycastHit.collider != lastHit)
            {
                lastHit = raycastHit.collider;
                HealthController hp = raycastHit.collider.gameObject.GetComponent<HealthController>();
                if (hp != null) hp.CurrentHealth -= damage;

                if (explosion)
                {
                    Explosion t = SmartPool.Spawn(explosion, raycastHit.point, Quaternion.identity).GetComponent<Explosion>();
                    t.Damage = damage;
                }
                if (fx_Hit)
                {
                    SmartPool.Spawn(fx_Hit, raycastHit.point, Quaternion.identity).GetComponent<ParticleSystem>().Play();
                }
            }

            // Only deactivating layers stop the bullet; a target that it passes through is hit once.
            if ((1 << raycastHit.transform.gameObject.layer & layerDeactive.value) > 0)
            {
                transform.position = raycastHit.point;
                SmartPool.Despawn(this.gameObject);
            }
            else
            {
                transform.Translate(new Vector3(deltaMove, 0f, 0f));
            }
        }
        else
        {
            transform.Translate(new Vector3(deltaMove, 0f, 0f));
        }
    }

    void OnDisable()
    {
        timeStart = float.MaxValue;
    }
}
