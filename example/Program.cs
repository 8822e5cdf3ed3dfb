// The start: plays the Unity engine's part for one small scene, on the engine stand-in in stubs/.
using System;
using UnityEngine;
using UnityEngine.UI;
using static Scene;
using static UnityEngine.Object;

// The scene's pieces, as a scene file would hold them.
public static class Scene
{
    /// <summary>
    /// Under a parent, x and y are local to it, since SetParent keeps the local position rather
    /// than the world one.
    /// </summary>
    public static GameObject Make(string name, float x = 0f, float y = 0f, GameObject parent = null)
    {
        GameObject obj = new GameObject(name);
        if (parent != null) obj.transform.SetParent(parent.transform, false);
        obj.transform.localPosition = new Vector3(x, y);
        return obj;
    }

    // A prefab is an asset: out of play until the pool copies it.
    public static T Prefab<T>(string name, float size) where T : MonoBehaviour, new()
    {
        GameObject obj = Make(name);
        // Turned off before any component is added, so the prefab's own Awake and OnEnable never
        // run; only the pool's copies get them.
        obj.SetActive(false);
        obj.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
        obj.GetComponent<BoxCollider2D>().isTrigger = true;
        return obj.AddComponent<T>();
    }

    public static void Audio(GameObject parent)
    {
        AudioManager audio = Make("Audio", 0f, 0f, parent).AddComponent<AudioManager>();
        audio.audioSource = audio.gameObject.AddComponent<AudioSource>();
        audio.clipExplosionBoom = new AudioClip { name = "boom" };
        audio.clipBonus = new AudioClip { name = "bonus" };
        audio.clipWeapons = new[] { new AudioClip { name = "pistol" }, new AudioClip { name = "shotgun" }, new AudioClip { name = "rifle" } };
    }

    // The pistol's three levels, loaded as the engine loads the asset: level n fires n bullets a shot.
    public static GunUpgradeSetting Setting()
    {
        GunUpgradeSetting setting = ScriptableObject.CreateInstance<GunUpgradeSetting>();
        setting.arrayGunConfigs = new GunConfig[3];
        for (int i = 0; i < 3; i++)
        {
            BulletGun bullet = Prefab<BulletGun>("Bullet" + (i + 1), 0.2f);
            bullet.speed = 20f;
            bullet.bulletWidth = 0.5f;
            bullet.damage = 10 * (i + 1);
            // 1 << 9 is the mask of layer 9, which Main gives the zombie.
            bullet.layerDamage = bullet.layerDeactive = 1 << 9;
            bullet.explosion = Prefab<Explosion>("Explosion", 1.5f).gameObject;
            // Level n costs 100·n, fires every 0.3/n seconds (0.3, 0.15 and 0.1 s), and its
            // bullets deal 10·n.
            setting.arrayGunConfigs[i] = new GunConfig
            {
                numberSpawn = i + 1, fireRate = 0.3f / (i + 1), bullet = bullet, priceUpgrade = 100 * (i + 1),
                spriteGun = new Sprite { name = "Pistol" + (i + 1) }, typeActive = TypeActiveShot.Hold
            };
        }
        // Called by hand, since an object built in code is never deserialized.
        setting.OnAfterDeserialize();
        return setting;
    }

    // The gun's GameObject is named after its Weapon, the key its level is saved under.
    public static GunPlayer Gun(GunUpgradeSetting setting, GameObject parent)
    {
        GameObject obj = Make(setting.weapon.ToString(), 0.5f, 1f, parent);
        // Off while the GunPlayer is added and given its setting, so its Awake and OnEnable run
        // only at the SetActive below, with gunSetting already set.
        obj.SetActive(false);
        obj.AddComponent<SpriteRenderer>();
        GunPlayer gun = obj.AddComponent<GunPlayer>();
        gun.gunSetting = setting;
        obj.SetActive(true);
        return gun;
    }

    public static UpgradeElement Shop(GunUpgradeSetting setting, GameObject parent)
    {
        GameObject screen = Make("ShopScreen", 0f, 0f, parent);
        // The screen stays off until every field of the element is set, so the element's Awake and
        // OnEnable run only when the screen is turned on.
        screen.SetActive(false);
        UpgradeElement element = Make("PistolUpgrade", 0f, 0f, screen).AddComponent<UpgradeElement>();
        element.gameObject.AddComponent<Animator>();
        screen.AddComponent<UIShopController>();
        element.gunSetting = setting;
        element.totalStar = 3;
        element.prefabStar = Make("Star");
        element.prefabStar.AddComponent<Image>();
        element.sprStarRed = new Sprite { name = "red" };
        element.starContainer = Make("Stars", 0f, 0f, element.gameObject);
        element.starHide = Make("RedStars", 0f, 0f, element.gameObject);
        element.priceText = Make("Price", 0f, 0f, Make("Coin", 0f, 0f, Make("PriceBlock", 0f, 0f, element.gameObject))).AddComponent<Text>();
        element.buttonClick = Make("Buy", 0f, 0f, element.gameObject).AddComponent<Button>();
        element.buttonClick.gameObject.AddComponent<Image>();
        screen.SetActive(true);
        return element;
    }
}

static class Program
{
    static void Main()
    {
        GameObject scene = Make("Scene");
        // Off while everything is built; turning it on below sends every Awake and OnEnable at
        // once, as loading a scene does.
        scene.SetActive(false);
        Audio(scene);
        GameObject ground = Make("Ground", 0f, -0.5f, scene);
        // Layer 8 is the ground and layer 9 the zombie; the masks below are 1 << 8 and 1 << 9.
        ground.layer = 8;
        ground.AddComponent<BoxCollider2D>().size = new Vector2(60f, 1f);
        PolygonCollider2D truck = Make("TruckShop", -8f, 0f, scene).AddComponent<PolygonCollider2D>();
        truck.gameObject.AddComponent<TruckShop>();
        GameObject zombie = Make("Zombie", 6f, 1f, scene);
        zombie.layer = 9;
        zombie.AddComponent<BoxCollider2D>().size = new Vector2(1f, 2f);
        HealthController zombieHealth = zombie.AddComponent<HealthController>();

        GameObject player = Make("Player", 0f, 0f, scene);
        ChaControll control = player.AddComponent<ChaControll>();
        player.AddComponent<ChaAnimControll>();
        Animator anim = player.AddComponent<Animator>();
        CharacterPhysicsController body = player.AddComponent<CharacterPhysicsController>();
        body.layerGround = 1 << 8;
        player.AddComponent<PlayerAutoJump>();
        GunUpgradeSetting setting = Setting();
        control.gun = Gun(setting, player);

        SkillController launcher = Make("GrenadeLauncher", 0f, 0.5f, scene).AddComponent<SkillController>();
        launcher.maxAmountAmmo = 1;
        BoomSkill boom = Prefab<BoomSkill>("Grenade", 0.3f);
        launcher.skill = boom;
        boom.speed = 10f;
        boom.gravity = -10f;
        boom.damage = 50;
        boom.layerDamage = 1 << 9;
        // The grenade stops on the ground or the zombie but hurts only the zombie.
        boom.layerDeactive = 1 << 8 | 1 << 9;
        boom.explosionDamage = Prefab<Explosion>("GrenadeExplosion", 3f);
        launcher.transform.rotation = Quaternion.Euler(0f, 0f, boom.AngleAttack(new Vector3(6f, -0.5f)));
        UpgradeElement element = Shop(setting, scene);
        UIShopController.Coin = 150;

        Action<string> report = step => Console.WriteLine("== " + step + ": zombie health " + zombieHealth.CurrentHealth
            + "; isdle " + anim.GetBool("isdle") + ", isRun " + anim.GetBool("isRun") + ", isFire " + anim.GetBool("isFire")
            + "; player height " + player.transform.position.y.ToString("0.0") + "; gun level " + control.gun.levelGun + "; coins " + UIShopController.Coin);
        scene.SetActive(true);
        Engine.Step();
        report("Scene loaded");

        Input.Press(KeyCode.Space);
        // Capped at 300 steps so a run where the zombie never dies still ends.
        for (int i = 0; i < 300 && zombie.activeSelf; i++) Engine.Step();
        report("Fire held until the zombie died");
        Input.Release(KeyCode.Space);

        launcher.Fire();
        // Only live objects are found, and the prefab is off, so this is the spawned grenade.
        GameObject shell = FindObjectsOfType<BoomSkill>()[0].gameObject;
        for (int i = 0; i < 200 && shell.activeSelf; i++) Engine.Step();
        report("Grenade thrown, down at x " + shell.transform.position.x.ToString("0.0"));

        // The player walks up to the truck shop.
        player.transform.position = new Vector3(-4.5f, 0f);
        Engine.Step();
        // The game turns the truck's auto-jump off once the player is up.
        truck.enabled = false;
        float top = 0f;
        // Steps until the body lands, keeping the highest point reached.
        for (int i = 0; i < 300 && body.GetState() != (int)CharacterState.Idle; i++)
        {
            Engine.Step();
            top = Math.Max(top, player.transform.position.y);
        }
        report("By the truck shop the player jumped " + top.ToString("0.0") + " high and landed");

        element.buttonClick.onClick.Invoke();
        report("Upgrade clicked, next price " + element.priceText.text);
        // Off and on again sends OnDisable and then OnEnable to the gun.
        control.gun.gameObject.SetActive(false);
        control.gun.gameObject.SetActive(true);
        report("Gun enabled again, " + control.gun.numberSpawn + " bullets a shot");
    }
}
