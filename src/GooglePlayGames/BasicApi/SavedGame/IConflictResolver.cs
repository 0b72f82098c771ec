/*
 * Settles a save conflict by receiving the metadata chosen to keep.
 */
namespace GooglePlayGames.BasicApi.SavedGame {
    public interface IConflictResolver
    {
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
