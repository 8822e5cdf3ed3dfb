/// <summary>
/// ChaControll fires a Tap gun on key down and a Hold gun each frame the key is held.
/// </summary>
public enum TypeActiveShot
{
    Tap,
    Hold
}
