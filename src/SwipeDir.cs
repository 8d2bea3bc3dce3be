/// <summary>
/// Swipe directions, with None for no swipe.
/// </summary>
public enum SwipeDir
{
    Up, Down, Left, Right, None,
}
