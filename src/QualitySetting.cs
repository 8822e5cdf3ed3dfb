// The Resources folders that ResourcesChecker.ChangeQuality loads.
public enum QualitySetting
{
    Low,
    High
}
