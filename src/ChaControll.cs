using UnityEngine;

public class ChaControll : MonoBehaviour
{
    /// <summary>
    /// Set by the last ChaControll to wake.
    /// </summary>
    public static ChaControll Instance;

    public event System.Action AnimIsdle;
    public event System.Action AnimRun;
    public event System.Action AnimFire;

    public GunPlayer gun;
    public KeyCode keyCodeFire = KeyCode.Space;
    public KeyCode keyCodeLeft = KeyCode.LeftArrow;
    public KeyCode keyCodeRight = KeyCode.RightArrow;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// gun must be set before the first Update.
    /// </summary>
    void Update()
    {
        // A Tap gun fires once a press, a Hold gun while the key is held.
        bool fire = gun.CurrentTypeActiveShot == TypeActiveShot.Tap ? Input.GetKeyDown(keyCodeFire) : Input.GetKey(keyCodeFire);
        // Firing wins: while it fires, neither AnimRun nor AnimIsdle is raised, even with an arrow
        // key held.
        if (fire)
        {
            gun.Fire();
            if (AnimFire != null) AnimFire();
        }
        else if (Input.GetKey(keyCodeLeft) || Input.GetKey(keyCodeRight))
        {
            if (AnimRun != null) AnimRun();
        }
        else if (AnimIsdle != null)
        {
            AnimIsdle();
        }
    }
}
