/// <summary>
/// GetState hands these out as ints, so their order sets the numbers callers compare with.
/// </summary>
public enum CharacterState
{
    Idle,
    Jump
}
