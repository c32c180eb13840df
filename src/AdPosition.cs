/// <summary>
/// Describes the vertical position of the BannerView on the screen.
/// </summary>
public enum AdVerticalPosition
{
    /// <summary>
    /// Centre is 0 on both axes, so default-valued positions mean centred.
    /// </summary>
    CENTER_VERTICAL = 0,
    TOP = 1,
    BOTTOM = 2
}

/// <summary>
/// Describes the horizontal position of the BannerView on the screen.
/// </summary>
public enum AdHorizontalPosition
{
    CENTER_HORIZONTAL = 0,
    LEFT = 1,
    RIGHT = 2
}
