/*
 * Where a leaderboard listing starts; values begin at 1, so zero is unnamed.
 */
namespace GooglePlayGames.BasicApi {
    public enum LeaderboardStart
    {
        TopScores=1,
        PlayerCentered=2,
    }
}
