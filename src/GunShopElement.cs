using UnityEngine;
using UnityEngine.UI;

public class GunShopElement : MonoBehaviour
{
    public GunUpgradeSetting gunSetting;
    public int totalStar;
    public GameObject prefabStar;
    public Sprite sprStarRed;
    public GameObject starContainer;
    public Text priceText;
    public Button buttonClick;
    public int price;
    public int currentStar;

    private GameObject[] stars;

    /// <summary>
    /// totalStar, prefabStar, starContainer and buttonClick must be set before Awake, which builds
    /// the stars and hooks the button.
    /// </summary>
    protected virtual void Awake()
    {
        stars = new GameObject[totalStar];
        for (int i = 0; i < totalStar; i++)
        {
            stars[i] = Instantiate(prefabStar);
            stars[i].transform.SetParent(starContainer.transform, false);
        }
        buttonClick.onClick.AddListener(Buy);
    }

    // 1 when no level is saved, as GunPlayer starts.
    public virtual void InitalElement()
    {
        ChangeStar(UIShopController.GetDataWeaponlevel(gunSetting.weapon));
    }

    protected virtual void ChangeStar(int currentStar)
    {
        this.currentStar = currentStar;
        for (int i = 0; i < stars.Length; i++)
        {
            // Shows the first currentStar stars: 2 of 3 shows stars 0 and 1; a count above
            // totalStar shows all.
            stars[i].SetActive(i < currentStar);
        }
    }

    void Buy()
    {
        // Buying only when Coin covers price keeps the subtraction in BuySucceed from going below
        // zero.
        if (UIShopController.Coin >= price) BuySucceed();
    }

    protected virtual void BuySucceed()
    {
        UIShopController.Coin -= price;
    }
}
