/// <summary>
/// Two ad orientations, horizontal as 0 and vertical as 1.
/// </summary>
public enum AdOrientation
{
    HORIZONTAL = 0,
    VERTICAL = 1
}
