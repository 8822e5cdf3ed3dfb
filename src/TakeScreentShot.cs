using UnityEngine;

public class TakeScreentShot : MonoBehaviour
{
    /// <summary>
    /// Defaults are Tab and T; they can be changed per instance in the inspector.
    /// </summary>
    public KeyCode keyCodePause = KeyCode.Tab;
    public KeyCode keyCodeTakeScreen = KeyCode.T;

    public bool dontDestroy;
    private string ScreenshotName = "screenshot.png";
}
