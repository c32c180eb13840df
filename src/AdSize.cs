/// <summary>
/// Five ad sizes numbered 0 to 4, from BANNER to SMART_BANNER.
/// </summary>
public enum AdSize
{
    BANNER = 0,

    IAB_MRECT = 1,

    IAB_BANNER = 2,

    IAB_LEADERBOARD = 3,

    SMART_BANNER = 4
}
