using UnityEngine;

public class HashIDs
{
    public int UIWeaponUpgrade = Animator.StringToHash("UIWeaponUpgrade");
    public int UIWeaponFinalUpgrade = Animator.StringToHash("UIWeaponFinalUpgrade");

    static HashIDs instance = null;
    /// <summary>
    /// Built on first use; the hashes are computed once and shared.
    /// </summary>
    public static HashIDs Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new HashIDs();
            }
            return instance;
        }
    }
}
