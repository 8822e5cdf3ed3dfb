using UnityEngine;
public class SpriteTool : MonoBehaviour
{
    public TypeTool typeTool;

    /// <summary>
    /// Change sprite here
    /// </summary>
    public Sprite spriteTarget;
    /// <summary>
    /// The sprite to change
    /// </summary>
    public Sprite spriteChange;

    public string PathFolderAsset = "Art/SpritePacker/CityBg02";
}
