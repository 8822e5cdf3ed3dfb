using UnityEngine;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Set by the last AudioManager to wake; null until one has.
    /// </summary>
    public static AudioManager Instance;

    public AudioSource audioSource;
    public AudioClip clipExplosionBoom;
    public AudioClip clipBonus;
    // One clip a Weapon, in its order.
    public AudioClip[] clipWeapons;

    void Awake()
    {
        Instance = this;
    }

    public void SoundExplosionBoom()
    {
        audioSource.PlayOneShot(clipExplosionBoom);
    }

    public void SoundWeaponPlayer(Weapon weapon)
    {
        // Indexed by the Weapon's number, so clipWeapons needs a clip at that index: three for
        // Pistol, Shotgun and Rifle.
        audioSource.PlayOneShot(clipWeapons[(int)weapon]);
    }

    public void SoundBonus()
    {
        audioSource.PlayOneShot(clipBonus);
    }
}
