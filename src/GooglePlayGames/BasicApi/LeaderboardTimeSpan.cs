/*
 * Leaderboard time windows are numbered 1 to 3, and zero names no member.
 */
namespace GooglePlayGames.BasicApi {
    public enum LeaderboardTimeSpan {
        Daily=1,
        Weekly=2,
        AllTime=3,
    }
}
