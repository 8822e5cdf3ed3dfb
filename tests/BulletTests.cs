/*
 * Checks that the game's projectiles fly, hurt targets on layer 9 and then leave the scene, each
 * test starting on the empty scene that SceneTest resets. Targets start at 100 health, as the last
 * test shows by switching one off only after 99 and then 1 more are taken.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using static Scene;

public class BulletTests : SceneTest
{
    [Fact]
    public void GrenadeAimedWithAngleAttackLandsOnItsTargetAndExplodes()
    {
        Audio(null);
        HealthController hp = Target(5f, 0f, 9);
        BoomSkill boom = Prefab<BoomSkill>("Shell", 1f);
        boom.speed = 10f;
        boom.gravity = -10f;
        boom.damage = 30;
        boom.layerDamage = 1 << 9;
        boom.explosionDamage = Prefab<Explosion>("Explosion", 2f);
        // The expected angles follow the range R = v² sin 2θ / g with speed and gravity 10: at 5
        // units sin 2θ = 0.5 gives the steep root 75°, and at 10 units sin 2θ = 1 gives 45°.
        Assert.Equal(75f, boom.AngleAttack(new Vector3(5f, 0f)), 2);
        Assert.Equal(45f, boom.AngleAttack(new Vector3(10f, 0f)), 2);

        SkillController launcher = Make("Launcher").AddComponent<SkillController>();
        launcher.skill = boom;
        launcher.maxAmountAmmo = 1;
        // Run again now that skill and ammo are set.
        launcher.OnEnable();
        launcher.transform.rotation = Quaternion.Euler(0f, 0f, boom.AngleAttack(hp.transform.position));
        launcher.Fire();
        // A 75° arc lasts 2 · 10 · sin 75° / 10 ≈ 1.93 s, which is within 2.5 s.
        Run(2.5f);

        Assert.Contains("Sound: boom", console.ToString());
        Assert.Equal(70, hp.CurrentHealth);
        Assert.Empty(Object.FindObjectsOfType<BoomSkill>());
    }

    [Fact]
    public void GunBulletHurtsWhatItMeetsAndDespawnsAtTheHitPoint()
    {
        HealthController hp = Target(3f, 0f, 9);
        BulletGun bullet = Setting().arrayGunConfigs[0].bullet as BulletGun;
        bullet.fx_Hit = Make("Fx");
        bullet.fx_Hit.SetActive(false);
        bullet.fx_Hit.AddComponent<ParticleSystem>();
        GameObject shot = SmartPool.Spawn(bullet.gameObject, new Vector3(0f, 0f), Quaternion.identity);

        for (int i = 0; i < 50 && shot.activeSelf; i++) Engine.Step();

        // The target's unit box at x = 3 has its near face at 2.5.
        Assert.Equal(2.5f, shot.transform.position.x, 3);
        Assert.Equal(90, hp.CurrentHealth);
        Assert.Single(Object.FindObjectsOfType<Explosion>());
        Assert.True(Object.FindObjectsOfType<ParticleSystem>()[0].isPlaying);
    }

    [Fact]
    public void GunBulletThatMeetsNothingDespawnsAfterTimeAlive()
    {
        Target(3f, 0f, 9);
        BulletGun bullet = Setting().arrayGunConfigs[0].bullet as BulletGun;
        GameObject shot = SmartPool.Spawn(bullet.gameObject, new Vector3(0f, 0f), Quaternion.Euler(0f, 0f, 90f));
        // This is 45 steps of 0.02 s, then 10 more, so the shot, aimed up away from the target,
        // lasts between 0.9 and 1.1 s.
        Run(0.9f);
        Assert.True(shot.activeSelf);
        Run(0.2f);
        Assert.False(shot.activeSelf);
    }

    [Fact]
    public void LeftAndRightBulletsFlyTheirWayAndAreGoneAfterTheirTime()
    {
        HealthController hp = Target(-3f, 0f, 9);
        BulletLeft left = Prefab<BulletLeft>("Left", 1f);
        BulletRight right = Make("Right").AddComponent<BulletRight>();
        left._moveSpeed = right._moveSpeed = 5f;
        // Private inspector fields, as the scene sets them.
        typeof(BulletLeft).GetField("damage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(left, 40);
        typeof(BulletLeft).GetField("layerDamage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(left, (LayerMask)(1 << 9));
        left.gameObject.SetActive(true);

        Run(0.4f);
        Assert.Equal(-2f, left.transform.position.x, 2);
        Assert.Equal(2f, right.transform.position.x, 2);
        // At 0.4 s the left bullet, moving 5 units a second from 0, is at -2 and has not reached
        // the target at -3; by 0.8 s it has taken 40.
        Assert.Equal(100, hp.CurrentHealth);
        Run(0.4f);
        Assert.Equal(60, hp.CurrentHealth);
        Run(0.5f);
        Assert.True(left == null && right == null);
    }

    [Fact]
    public void HealthAtZeroTurnsItsObjectOff()
    {
        HealthController hp = Target(0f, 0f, 9);
        hp.CurrentHealth -= 99;
        Assert.True(hp.gameObject.activeSelf);
        hp.CurrentHealth -= 1;
        Assert.False(hp.gameObject.activeSelf);
    }
}
