/*
 * Checks that PlayerAutoJump makes an idle player jump when a TruckShop is near, that
 * CharacterPhysicsController carries the jump up and back down, and that AnimatorReset restores a
 * rig. The Scene helper lays ground on layer 8 with its top at y = 0, where the player starts.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class JumpTests : SceneTest
{
    CharacterPhysicsController player;

    // Ground under the player at x, and a truck shop at each position, the first one made first.
    PolygonCollider2D[] Scene(float x, params float[] shops)
    {
        GameObject ground = Make("Ground", 0f, -0.5f);
        ground.layer = 8;
        // The ground is 60 wide and 1 high, centred at -0.5, so its top is at y = 0.
        ground.AddComponent<BoxCollider2D>().size = new Vector2(60f, 1f);
        PolygonCollider2D[] polygons = new PolygonCollider2D[shops.Length];
        for (int i = 0; i < shops.Length; i++)
        {
            GameObject shop = Make("Shop", shops[i], 0f);
            shop.AddComponent<TruckShop>();
            polygons[i] = shop.AddComponent<PolygonCollider2D>();
        }
        GameObject obj = Make("Player", x, 0f);
        obj.AddComponent<BoxCollider2D>();
        player = obj.AddComponent<CharacterPhysicsController>();
        player.layerGround = 1 << 8;
        obj.AddComponent<PlayerAutoJump>();
        return polygons;
    }

    bool Idle() => player.GetState() == (int)CharacterState.Idle;

    [Fact]
    public void IdlePlayerNearTheNearerShopJumpsOnceAndLands()
    {
        PolygonCollider2D[] polygons = Scene(10f, -20f, 3f);
        Run(0.2f);
        // At x = 10 the shops lie 7 and 30 away, and the player stays idle.
        Assert.True(Idle());
        player.transform.position = new Vector3(0f, 0f);
        Engine.Step();
        // Moved to 3 from the nearer shop, the player jumps on the next step.
        Assert.False(Idle());
        // The game turns the auto-jump off once the player is up.
        polygons[1].enabled = false;
        float top = 0f;
        for (int i = 0; i < 300 && !Idle(); i++)
        {
            Engine.Step();
            top = System.Math.Max(top, player.transform.position.y);
        }
        // One impulse of 23 against gravity 9.81 rises 23 * 23 / 19.62 = 27 units.
        Assert.InRange(top, 26f, 28f);
        // The player is back on the ground top at y = 0, where it stops falling.
        Assert.Equal(0f, player.transform.position.y, 3);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void DestroyedShopOrLeavingDirectMovesOnToTheNextShop(bool destroy)
    {
        PolygonCollider2D[] polygons = Scene(0f, 1f, -4f);
        polygons[0].enabled = false;
        GameObject direct = Make("Direct");
        direct.AddComponent<BoxCollider2D>().isTrigger = true;
        // With the first shop's polygon off and the Direct trigger over the player at the origin,
        // the player stays idle.
        Run(0.2f);
        Assert.True(Idle());
        if (destroy) Object.Destroy(polygons[0].gameObject);
        else direct.transform.position = new Vector3(0f, 50f);
        // Moving Direct away ends its overlap with the player, and Physics2D.Simulate then sends
        // OnTriggerExit2D; either change starts a jump within 0.1 s.
        Run(0.1f);
        Assert.False(Idle());
    }

    [Fact]
    public void AnimatorResetPutsTheRigBackWhenDisabled()
    {
        GameObject rig = Make("Rig");
        rig.SetActive(false);
        Animator anim = rig.AddComponent<Animator>();
        AnimatorReset reset = rig.AddComponent<AnimatorReset>();
        reset.SpineAnim = rig;
        Transform arm = Make("Arm", 1f, 2f, rig).transform;
        arm.localEulerAngles = new Vector3(0f, 0f, 30f);
        // The rig is switched on only after the arm's pose is set, so that pose, local (1, 2) at
        // 30°, is what disabling restores.
        rig.SetActive(true);

        arm.localPosition = new Vector3(4f, 4f);
        arm.localEulerAngles = new Vector3(0f, 0f, 90f);
        reset.enabled = false;

        Assert.Equal(2f, arm.localPosition.y);
        Assert.Equal(30f, arm.localEulerAngles.z);
        Assert.True(anim.enabled);
    }
}
