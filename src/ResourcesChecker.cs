/*
 * Swaps sprites for a quality level. ChangeQuality loads every Sprite under the Resources folder
 * named after the QualitySetting value. It then gives each SpriteRenderer and Image in the scene a
 * loaded sprite of matching name, keeping the current sprite when none matches. The static helpers
 * read the array through the lazily created instance, so ChangeQuality must first have run on
 * Instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ResourcesChecker : MonoBehaviour
{
    Sprite[] resourceSprites;
    static ResourcesChecker instance = null;
    public static ResourcesChecker Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ResourceChecker").AddComponent<ResourcesChecker>();
                DontDestroyOnLoad(instance);
                Resources.UnloadUnusedAssets();
            }
            return instance; }
    }

    public static Sprite GetSpriteFromResource<T>(GameObject spriteRender, Sprite originalSprite)
    {
        GameObject theObj = spriteRender.transform.root.gameObject;

        string nameSprite = null;

        // When the root holds more than one T, the name gets the root's name and an underscore as
        // prefix. Example: child "Wheel" under root "Truck" looks for "Truck_Wheel", then falls
        // back to "Wheel" below.
        if (theObj.GetComponentsInChildren<T>(true).Length > 1)
        {
            nameSprite = theObj.name + "_" + spriteRender.gameObject.name;
        }
        else
        {
            nameSprite = spriteRender.gameObject.name;
        }

        Sprite sprite = Array.Find(instance.resourceSprites, item => item.name == nameSprite);


        if (sprite == null)
        {
            sprite = Array.Find(instance.resourceSprites, item => item.name == spriteRender.gameObject.name);
        }

        // Array.Find returns null when nothing matches, and then the caller's original sprite is
        // returned.
        return (sprite) ? sprite : originalSprite;
    }
    public static bool CheckSpriteOnResource<T>(GameObject spriteRender, Sprite originalSprite)
    {
        GameObject theObj = spriteRender.transform.root.gameObject;

        string nameSprite = null;
        if (theObj.GetComponentsInChildren<T>(true).Length > 1)
        {
            nameSprite = theObj.name + "_" + spriteRender.gameObject.name;
        }
        else {
            nameSprite = spriteRender.gameObject.name;
        }

        Sprite sprite = Array.Find(instance.resourceSprites, item => item.name == nameSprite);

        // Unlike GetSpriteFromResource there is no fallback to the plain name. True means the
        // current sprite is exactly the one resolved for this object, which includes both being
        // null.
        return originalSprite == sprite;
    }
    public void ChangeQuality(QualitySetting qualitySetting)
    {
        if (resourceSprites != null)
        {
            // Clearing drops the array's references before UnloadUnusedAssets, so the previous
            // quality's sprites can be freed.
            Array.Clear(resourceSprites, 0, resourceSprites.Length);
            Resources.UnloadUnusedAssets();
        }
        // The folder is the enum member's name as text.
        UnityEngine.Object[] objs = Resources.LoadAll(qualitySetting.ToString(), typeof(Sprite));
        resourceSprites = new Sprite[objs.Length];
        for (int i = 0; i < objs.Length; i++)
        {
            resourceSprites[i] = objs[i] as Sprite;
        }

        // Find Objects have SpriteRenderer and update sprite follow quality setting

        SpriteRenderer[] sprRenders = FindObjectsOfType<SpriteRenderer>();
        for (int i = 0; i < sprRenders.Length; i++)
        {
            sprRenders[i].sprite = GetSpriteFromResource<SpriteRenderer>(sprRenders[i].gameObject, sprRenders[i].sprite);
        }

        Image[] imgs = FindObjectsOfType<Image>();
        for (int i = 0; i < imgs.Length; i++)
        {
            imgs[i].sprite = GetSpriteFromResource<Image>(imgs[i].gameObject, imgs[i].sprite);
        }
    }
}
