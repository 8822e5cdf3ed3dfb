using UnityEngine;

public class TakeScreentShot : MonoBehaviour
{
    public KeyCode keyCodePause = KeyCode.Tab;
    public KeyCode keyCodeTakeScreen = KeyCode.T;

    /// <summary>
    /// When set, the object survives scene loads, so the keys keep working across scenes.
    /// </summary>
    public bool dontDestroy;
    private string ScreenshotName = "screenshot.png";

    void Awake()
    {
        if (dontDestroy) DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        if (Input.GetKeyDown(keyCodePause))
        {
            // Any scale other than 0 goes to 0, so a slow-motion value such as 0.5 becomes 0 and
            // then 1 after two presses.
            Time.timeScale = (Time.timeScale == 0f) ? 1f : 0f;
        }
        if (Input.GetKeyDown(keyCodeTakeScreen))
        {
            // The fixed file name means each capture overwrites the last.
            ScreenCapture.CaptureScreenshot(ScreenshotName);
        }
    }
}
