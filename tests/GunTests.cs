/*
 * Checks that GunPlayer takes its level from the saved "Pistol" key and sets cool-down, ammo,
 * bullet, spawn count, sprite and fire mode from that level's config, and that the player's keys
 * drive the animator and the shots. AssertLevel is the shared check: levels count from 1, and the
 * config array counts from 0.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Scene;

public class GunTests : SceneTest
{
    static void AssertLevel(GunPlayer gun, int level)
    {
        GunConfig config = gun.gunSetting.arrayGunConfigs[level - 1];
        Assert.Equal(level, gun.levelGun);
        Assert.Equal(config.fireRate, gun.colDowm);
        Assert.Equal(config.totalAmountBullet, gun.maxAmountAmmo);
        Assert.Same(config.bullet, gun.skill);
        Assert.Equal(config.numberSpawn, gun.numberSpawn);
        Assert.Same(config.spriteGun, gun.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(config.typeActive, gun.CurrentTypeActiveShot);
    }

    [Fact]
    public void GunStartsAtItsSavedLevelOrAtOne()
    {
        GunUpgradeSetting setting = Setting();
        // Level 2's ammo and fire mode are set here so that AssertLevel checks them later.
        setting.arrayGunConfigs[1].totalAmountBullet = 5;
        setting.arrayGunConfigs[1].typeActive = TypeActiveShot.Tap;
        GunPlayer gun = Gun(setting, null);
        AssertLevel(gun, 1);
        // With no saved level, the gun starts at 1 and writes 1 back.
        Assert.Equal(1, PlayerPrefs.GetInt("Pistol"));

        gun.gameObject.SetActive(false);
        PlayerPrefs.SetInt("Pistol", 2);
        // Re-enabling reads the saved level again.
        gun.gameObject.SetActive(true);
        AssertLevel(gun, 2);
    }

    [Fact]
    public void FireKeepsToTheCoolDownAndTheAmmo()
    {
        Audio(null);
        PlayerPrefs.SetInt("Pistol", 2);
        GunUpgradeSetting setting = Setting();
        setting.arrayGunConfigs[1].totalAmountBullet = 3;
        GunPlayer gun = Gun(setting, null);

        gun.Fire();
        gun.Fire();
        Assert.Equal(2, Object.FindObjectsOfType<BulletGun>().Length);
        for (int i = 0; i < 4; i++)
        {
            Run(0.16f);
            gun.Fire();
        }
        // Six calls, four of them 0.16 s (8 steps) apart, still sound only three times: the three
        // rounds that level 2 was given.
        Assert.Equal(3, Regex.Matches(console.ToString(), "Sound: pistol").Count);
    }

    [Fact]
    public void LevelPastTheConfigsLogsAndKeepsTheConfig()
    {
        GunPlayer gun = Gun(Setting(), null);
        // Level 4 lies past the last config, so the level and every value stay at level 1.
        gun.ChangeLevel(4);
        Assert.Contains("Error: Gun level setting out range!", console.ToString());
        AssertLevel(gun, 1);
    }

    [Fact]
    public void NoAmmoInTheAssetMeansUnlimited()
    {
        GunUpgradeSetting setting = Setting();
        setting.arrayGunConfigs[0].totalAmountBullet = 2;
        setting.arrayGunConfigs[1].totalAmountBullet = 0;
        // Called by hand here: a count of 0 becomes int.MaxValue, while 2 is kept.
        setting.OnAfterDeserialize();
        Assert.Equal(2, setting.arrayGunConfigs[0].totalAmountBullet);
        Assert.Equal(int.MaxValue, setting.arrayGunConfigs[1].totalAmountBullet);
    }

    [Fact]
    public void PlayerKeysAnimateTheCharacterAndFireTheGun()
    {
        Audio(null);
        GunUpgradeSetting setting = Setting();
        setting.arrayGunConfigs[0].typeActive = TypeActiveShot.Tap;
        GameObject player = Make("Player");
        // The player stays inactive until every component is added, so they all enable together.
        player.SetActive(false);
        player.AddComponent<ChaControll>().gun = Gun(setting, player);
        player.AddComponent<ChaAnimControll>();
        Animator anim = player.AddComponent<Animator>();
        player.SetActive(true);
        // Lists which of the three animator bools are on, in a fixed order.
        System.Func<string> on = () => string.Join(" ", System.Array.FindAll(new[] { "isdle", "isRun", "isFire" }, anim.GetBool));

        Engine.Step();
        Assert.Equal("isdle", on());
        Input.Press(KeyCode.RightArrow);
        Engine.Step();
        Assert.Equal("isRun", on());
        Input.Press(KeyCode.Space);
        Engine.Step();
        Assert.Equal("isFire", on());
        Assert.Contains("Sound: pistol", console.ToString());
        // A Tap gun fires once a press: held, the key no longer fires.
        Engine.Step();
        Assert.Equal("isRun", on());
    }
}
