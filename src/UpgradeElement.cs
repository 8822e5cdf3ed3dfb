/*
 * Shop entry for upgrading a gun. At wake it fills starHide with totalStar red star copies and
 * hides them, and each ChangeStar sets the price from the config at currentStar - 1. At the final
 * star it disables the button, swaps in the max sprite, hides the price and normal star row, shows
 * the red stars and triggers the final-upgrade animation. A successful purchase adds one star,
 * saves the weapon's level, and plays a sound and the upgrade trigger.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UpgradeElement : GunShopElement
{
    public GameObject starHide;
    public Sprite upgradeSprite;
    public Sprite maxSprite;

    private Animator anim;

    public override void InitalElement()
    {
        base.InitalElement();
    }
    protected override void Awake()
    {
        base.Awake();
        anim = GetComponent<Animator>();
        // The red stars are built once here and only shown when the gun reaches its final star.
        for (int i = 0; i < totalStar; i++)
        {
            GameObject star = Instantiate(prefabStar);
            star.GetComponent<Image>().sprite = sprStarRed;
            star.transform.SetParent(starHide.transform, false);
        }
        starHide.gameObject.SetActive(false);
    }
    protected override void ChangeStar(int currentStar)
    {
        base.ChangeStar(currentStar);
        // Example: at star 2 the price shown is arrayGunConfigs[1].priceUpgrade.
        price = gunSetting.arrayGunConfigs[currentStar - 1].priceUpgrade;
        priceText.text = price.ToString();
        if (this.currentStar == this.totalStar)
        {
            buttonClick.interactable = false;
            buttonClick.GetComponent<Image>().sprite = maxSprite;
            // Two parents up from the text is hidden, taking the whole price group with it.
            priceText.transform.parent.parent.gameObject.SetActive(false);
            starContainer.gameObject.SetActive(false);
            starHide.gameObject.SetActive(true);
            anim.SetTrigger(HashIDs.Instance.UIWeaponFinalUpgrade);
        }
    }
    protected override void BuySucceed()
    {
        base.BuySucceed();
        ChangeStar(currentStar + 1);
        UIShopController.SetDataWeaponlevel(gunSetting.weapon, currentStar);
        AudioManager.Instance.SoundBonus();
        anim.SetTrigger(HashIDs.Instance.UIWeaponUpgrade);
    }
}
