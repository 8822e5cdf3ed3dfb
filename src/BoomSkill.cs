/*
 * Flies a pooled shell along a ballistic arc. OnStart sets the launch velocity along the object's
 * right axis. Each frame, a raycast over that frame's step checks for a hit before the shell
 * moves, and gravity then bends the vertical velocity. AngleAttack solves for the launch angle
 * that reaches a given offset at the configured speed and gravity.
 */
using UnityEngine;

public class BoomSkill : Bullet
{
    public float speed;
    public float gravity;
    public Explosion explosionDamage;

    private RaycastHit2D raycastHit;
    private Vector2 velocity;
    private Vector3 targetPosi;

    public override void OnStart()
    {
        velocity = transform.right * speed;
        base.OnStart();
    }
    void Update()
    {
        targetPosi = new Vector3(velocity.x * Time.deltaTime, velocity.y * Time.deltaTime);
        // Casting the exact step vector finds colliders the shell would otherwise jump past
        // between frames.
        raycastHit = Physics2D.Raycast(transform.position, targetPosi, targetPosi.magnitude, layerDeactive | layerDamage);

        if (raycastHit)
        {
            AudioManager.Instance.SoundExplosionBoom();
            // Only a hit on a damage layer spawns the Explosion, which gets this shell's damage.
            if (( 1 << raycastHit.transform.gameObject.layer & layerDamage.value) > 0)
            {
                var t = SmartPool.Spawn(this.explosionDamage.gameObject, transform.position, Quaternion.identity).GetComponent<Explosion>();
                t.Damage = damage;
            }
            else
            {
                transform.Translate(targetPosi, Space.World);
            }
            // The ray only hits layers in either mask, so every hit despawns the shell; a layer in
            // the damage mask explodes it first.
            SmartPool.Despawn(this.gameObject);
        }
        else
        {
            transform.Translate(targetPosi, Space.World);
        }

        // Gravity is applied after the move, so the first frame travels straight along the launch
        // direction.
        velocity.y += gravity * Time.deltaTime;
    }
    public float AngleAttack(Vector3 distance)
    {
        float angle;
        // Treats t = tan(angle) as the unknown in k·t² + x·t + (k − y) = 0, with k =
        // 0.5·gravity·x²/speed². This comes from y = x·t + k·(1 + t²). A discriminant at or below
        // zero gives the fixed 45 degrees.
        float discriminant = distance.x * distance.x - 4 * (0.5f * gravity * distance.x * distance.x / (speed * speed) *
        (0.5f * gravity * distance.x * distance.x / (speed * speed) - distance.y));
        if (discriminant <= 0)
        {
            angle = 45;
        }
        else
        {
            angle = Mathf.Atan((-Mathf.Abs(distance.x) - Mathf.Sqrt(discriminant))/(gravity * distance.x * distance.x / (speed * speed)));
            // The first root is kept only if its cosine is positive. Otherwise the second root is
            // tried, and 45 is used if that fails too.
            if (Mathf.Cos(angle) <= 0)
            {
                angle = Mathf.Atan((-Mathf.Abs(distance.x) + Mathf.Sqrt(discriminant)) / (gravity * distance.x * distance.x / (speed * speed)));
                if (Mathf.Cos(angle) <= 0)
                    angle = 45;
            }
            angle *= Mathf.Rad2Deg;
        }
        return angle;
    }
}
