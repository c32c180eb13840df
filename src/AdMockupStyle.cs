/// <summary>
/// Two mockup styles, dark as 0 and light as 1.
/// </summary>
public enum AdMockupStyle
{
    DARK = 0,
    LIGHT = 1
}
