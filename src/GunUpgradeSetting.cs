/*
 * Asset holding a weapon's price and its per-level GunConfig entries. After Unity deserializes it,
 * any level whose totalAmountBullet is 0 is set to int.MaxValue.
 */
using UnityEngine;

[System.Serializable]
public class GunConfig
{
    public int totalAmountBullet;
    public int numberSpawn;
    public float fireRate;
    public Bullet bullet;
    public int priceUpgrade;
    public Sprite spriteGun;
    public TypeActiveShot typeActive;
}


[CreateAssetMenu(fileName = "GunUpgradeSetting", menuName = "GunConfig/GunUpgradeSetting", order = 1)]
public class GunUpgradeSetting : ScriptableObject , ISerializationCallbackReceiver
{
    public Weapon weapon;
    public int price;
    public GunConfig[] arrayGunConfigs;

    public void OnAfterDeserialize()
    {
        for (int i = 0; i < arrayGunConfigs.Length; i++)
        {
            // A zero left in the inspector therefore never reaches game code as an ammo total.
            if (arrayGunConfigs[i].totalAmountBullet == 0)
            {
                arrayGunConfigs[i].totalAmountBullet = int.MaxValue;
            }
        }
    }

    public void OnBeforeSerialize() { }
}
