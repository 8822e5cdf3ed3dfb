using UnityEngine;

public class SkillController : MonoBehaviour
{
    public float colDowm;
    public int maxAmountAmmo;
    public Bullet skill;
    public int numberSpawn = 1;

    private int currentAmmo;
    /// <summary>
    /// MinValue so the first Fire is never held back by the cooldown.
    /// </summary>
    private float timeLastFire = float.MinValue;

    public virtual void OnEnable()
    {
        // Ammo is refilled each time the object is enabled.
        currentAmmo = maxAmountAmmo;
    }

    public void Fire()
    {
        if (Time.time < timeLastFire + colDowm || currentAmmo <= 0) return;

        timeLastFire = Time.time;
        for (int i = 0; i < numberSpawn; i++)
        {
            // skill must carry a Bullet component; each copy's OnStart runs after the pool has
            // placed and enabled it.
            SmartPool.Spawn(skill.gameObject, transform.position, transform.rotation).GetComponent<Bullet>().OnStart();
        }
        // One ammo pays for the whole volley of numberSpawn shots.
        currentAmmo--;
        MakeSound();
    }

    public virtual void MakeSound()
    {
    }
}
