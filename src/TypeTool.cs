public enum TypeTool
{
    ChangeSprite
}
