/*
 * Checks the pistol's upgrade screen: it shows the saved level as stars along with the next price,
 * and a purchase takes coins, saves the new level, plays a sound and fires an animator trigger.
 * Each test goes through Open, which saves the level and the coins before building the screen and
 * stepping once.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class ShopTests : SceneTest
{
    UpgradeElement element;
    Animator anim;

    // The shop screen, opened with the pistol's level saved and those coins.
    void Open(int level, int coins)
    {
        Audio(null);
        PlayerPrefs.SetInt("Pistol", level);
        UIShopController.Coin = coins;
        element = Shop(Setting(), null);
        anim = element.GetComponent<Animator>();
        Engine.Step();
    }

    /// <summary>
    /// Each Image under starContainer is one level's star.
    /// </summary>
    int Stars() => element.starContainer.GetComponentsInChildren<Image>().Length;

    [Fact]
    public void OpeningTheShopShowsTheSavedLevelAndItsPrice()
    {
        Open(1, 0);
        Assert.Equal(1, Stars());
        Assert.Equal("100", element.priceText.text);
    }

    [Fact]
    public void BuyingRaisesTheLevelThatTheGunThenUses()
    {
        // 250 coins buy level 2 at 100 and leave 150.
        Open(1, 250);
        element.buttonClick.onClick.Invoke();
        Assert.Equal(2, Stars());
        Assert.Equal("200", element.priceText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("Pistol"));
        Assert.Equal(150, UIShopController.Coin);
        Assert.Contains("Sound: bonus", console.ToString());
        Assert.Contains(HashIDs.Instance.UIWeaponUpgrade, anim.triggers);
        // A gun built afterwards reads the saved level 2.
        Assert.Equal(2, Gun(element.gunSetting, null).levelGun);
    }

    [Fact]
    public void TooFewCoinsBuyNothing()
    {
        Open(1, 99);
        element.buttonClick.onClick.Invoke();
        Assert.Equal(1, Stars());
        Assert.Equal(99, UIShopController.Coin);
        Assert.Equal(1, PlayerPrefs.GetInt("Pistol"));
        Assert.Empty(anim.triggers);
    }

    [Fact]
    public void TheLastStarShowsTheRedStarsAndEndsBuying()
    {
        // Level 2 is one short of the last of the three levels, so one purchase ends buying.
        Open(2, 1000);
        element.buttonClick.onClick.Invoke();
        Assert.False(element.buttonClick.interactable);
        // The price text's grandparent is the panel that gets hidden.
        Assert.False(element.priceText.transform.parent.parent.gameObject.activeSelf);
        Assert.False(element.starContainer.activeSelf);
        Assert.True(element.starHide.activeSelf);
        Assert.Equal(new[] { "red", "red", "red" }, element.starHide.GetComponentsInChildren<Image>().Select(i => i.sprite.name));
        Assert.Contains(HashIDs.Instance.UIWeaponFinalUpgrade, anim.triggers);
    }
}
