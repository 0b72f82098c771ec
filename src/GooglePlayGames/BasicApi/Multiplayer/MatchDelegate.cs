/*
 * Delegate for a delivered TurnBasedMatch, with a flag for auto-launch.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi.Multiplayer {
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
