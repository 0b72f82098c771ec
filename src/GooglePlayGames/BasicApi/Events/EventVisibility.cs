/*
 * Event visibility values start at 1, so the default zero matches no member.
 */
namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1,

        Revealed = 2
    }
}
