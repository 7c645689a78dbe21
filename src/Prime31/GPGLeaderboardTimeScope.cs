/*
 * Leaderboard time windows; Unknown is -1 and Today starts at 1, so no member equals 0.
 */
namespace Prime31
{
    public enum GPGLeaderboardTimeScope
    {
        Unknown = -1,
        Today = 1,
        ThisWeek,
        AllTime
    }
}
