/// <summary>
/// Supported genders for demographic targeting.
/// </summary>
public enum AdGender
{
    /// <summary>
    /// Gender options for ad demographic targeting; unknown is 0.
    /// </summary>
    UNKNOWN = 0,
    MALE = 1,
    FEMALE = 2
}
