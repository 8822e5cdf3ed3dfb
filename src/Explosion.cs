using UnityEngine;

public class Explosion : MonoBehaviour
{
    public float timeAlive = 0.5f;

    public int Damage { get; set; }

    private float timeStart;

    void OnEnable()
    {
        // Timed from each enable, so a copy the pool reuses lives the full timeAlive again.
        timeStart = Time.time;
    }

    void Update()
    {
        if (Time.time > timeStart + timeAlive)
        {
            SmartPool.Despawn(this.gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        HealthController hp = other.GetComponent<HealthController>();
        // Damage is 0 unless whoever spawns the explosion sets it.
        if (hp != null) hp.CurrentHealth -= Damage;
    }
}
