/*
 * Claim outcome codes are numbered implicitly from 0, so reordering the members changes their
 * numeric values.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum QuestClaimMilestoneStatus {
        Success,
        BadInput,
        InternalError,
        NotAuthorized,
        Timeout,
        MilestoneAlreadyClaimed,
        MilestoneClaimFailed
    }
}
