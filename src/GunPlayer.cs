/*
 * Configures a player gun from a GunUpgradeSetting level. OnEnable loads the saved level from
 * PlayerPrefs, keyed by the GameObject's name, or stores 1 when none exists. ChangeLevel then
 * copies that level's fire rate, ammo, bullet, spawn count, sprite and shot type into the
 * SkillController fields, before the base OnEnable runs.
 */
using UnityEngine;

public class GunPlayer : SkillController
{
    public TypeActiveShot CurrentTypeActiveShot { get; set; }
    public int levelGun = 1;
    public GunUpgradeSetting gunSetting;

    private SpriteRenderer sprGun;


    void Awake()
    {
        sprGun = GetComponent<SpriteRenderer>();
    }

    public override void OnEnable()
    {
        // The key is the object's name, so two guns with the same name share one saved level.
        if (PlayerPrefs.HasKey(gameObject.name))
        {
            levelGun = PlayerPrefs.GetInt(gameObject.name);
        }
        else {
            this.levelGun = 1;
            PlayerPrefs.SetInt(gameObject.name, levelGun);
        }

        // Called before base.OnEnable so the level's values are already in place when the base
        // runs.
        ChangeLevel(levelGun);
        base.OnEnable();
    }
    public void ChangeLevel(int newLevel)
    {
        // Levels are 1-based and must be between 1 and arrayGunConfigs.Length; going past that
        // logs and keeps the config the gun has.
        if (newLevel > gunSetting.arrayGunConfigs.Length)
        {
            Debug.LogError("Gun level setting out range!");
            return;
        }
        // Example: level 3 reads arrayGunConfigs[2].
        colDowm = gunSetting.arrayGunConfigs[newLevel - 1].fireRate;
        maxAmountAmmo = gunSetting.arrayGunConfigs[newLevel - 1].totalAmountBullet;
        skill = gunSetting.arrayGunConfigs[newLevel - 1].bullet;
        numberSpawn = gunSetting.arrayGunConfigs[newLevel - 1].numberSpawn;
        sprGun.sprite = gunSetting.arrayGunConfigs[newLevel - 1].spriteGun;
        CurrentTypeActiveShot = gunSetting.arrayGunConfigs[newLevel - 1].typeActive;
    }

    public override void MakeSound()
    {
        base.MakeSound();
        AudioManager.Instance.SoundWeaponPlayer(gunSetting.weapon);
    }
}
