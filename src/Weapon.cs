/// <summary>
/// These numbers index AudioManager.clipWeapons, so the order must match that array.
/// </summary>
public enum Weapon
{
    Pistol,
    Shotgun,
    Rifle
}
