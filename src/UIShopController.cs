using UnityEngine;

public class UIShopController : MonoBehaviour
{
    public static int Coin
    {
        get { return PlayerPrefs.GetInt("Coin", 0); }
        set { PlayerPrefs.SetInt("Coin", value); }
    }

    void Start()
    {
        foreach (GunShopElement element in GetComponentsInChildren<GunShopElement>())
        {
            element.InitalElement();
        }
    }

    // Kept under the weapon's name: the key GunPlayer reads from its GameObject's name.
    public static void SetDataWeaponlevel(Weapon weapon, int level)
    {
        PlayerPrefs.SetInt(weapon.ToString(), level);
    }

    public static int GetDataWeaponlevel(Weapon weapon)
    {
        return PlayerPrefs.GetInt(weapon.ToString(), 1);
    }
}
