using UnityEngine;

public class HealthController : MonoBehaviour
{
    public int maxHealth = 100;

    private int currentHealth;

    public int CurrentHealth
    {
        get { return currentHealth; }
        set
        {
            currentHealth = value;
            // At 0 or below the object is turned off, which is how a destroyed one reads.
            if (currentHealth <= 0) gameObject.SetActive(false);
        }
    }

    void OnEnable()
    {
        CurrentHealth = maxHealth;
    }
}
